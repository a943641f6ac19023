/*
 * Touch state (down, up, ongoing, count, position) and swipe directions as combinable bit flags;
 * for example Up with Left gives 1 + 4 = 5.
 */
using System;
using UnityEngine;

namespace Belsavel.InputHandling {
	
	[Flags]
	public enum SwipeDirection {
		None =	0,
		Up	=	1,
		Down=	2,
		Left=	4,
		Right=	8
	}
	
	public interface ITouchHandler
	{
		bool IsTouchDown { get; }		
		bool IsTouchUp { get; }
		bool IsTouching { get; }
		int TouchCount { get; }
		Vector2 TouchPosition { get; }
	}
}
