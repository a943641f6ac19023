namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// Contains an integer id for a bingo ball, equal to the number on the ball.
	/// </summary>
	public class Ball
	{
		/// <summary>
		/// -1 is the default; both constructors overwrite it.
		/// </summary>
		private int _number = -1;
		private string _imageName = string.Empty;

		public Ball(int number)
		{
			_number = number;
		}

		public Ball(int number, string imageName)
		{
			_number = number;
			_imageName = imageName;
		}

		/// <summary>
		/// The number on the ball, if any. Guarenteed to be unique.
		/// </summary>
		public int Number { get { return _number; } }


		/// <summary>
		/// The name of the image on the ball, if any. Not guarenteed to be unique.
		/// </summary>
		public string ImageName { get { return _imageName; } }
	}
}
