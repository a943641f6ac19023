/*
 * Tutorial step that broadcasts a CallBallTutorialEvent asking for one ball when it starts.
 * CallBallTutorialEvent only carries that count, which is set once in its constructor and
 * read-only afterwards.
 */
using Belsavel.Game.Bingo;
using Belsavel.Tutorials;

namespace Belsavel.Game.Tutorials.Actions
{
	public class CallBallTutorialEvent
	{
		public CallBallTutorialEvent(int count)
		{
			BallCount = count;
		}

		public int BallCount
		{
			get;
			private set;
		}
	}
	
	public class TutorialActionCallBall : TutorialAction
	{
		public TutorialActionCallBall()
		{
		    
		}
		
		public override void OnActionStarted()
		{
			EventManager.Broadcast(new CallBallTutorialEvent(1));
		}
		
		public override void OnActionEnded()
		{
		    
		}
	}
}
