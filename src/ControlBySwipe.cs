/*
 * Declares serializable enums for touch-control stages and for the X, Y and Z axes.
 */
using System;
using MeTouch = UnityEngine.Touch;
using UnityEngine;

	[System.Serializable]
	public enum ControlState { WaitingForFirstTouch, WaitingForSecondTouch, MovingCharacter, WaitingForMovement, ZoomingCamera, RotatingCamera, WaitingForNoFingers }
	[System.Serializable]
	public enum ConstraintAxis { X, Y, Z }
