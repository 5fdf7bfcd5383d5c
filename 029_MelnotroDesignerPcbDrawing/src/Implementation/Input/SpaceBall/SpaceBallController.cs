/*
 * Turns space-ball sensor input into zoom and pan of an INavigable view. The controller owns a
 * SpaceBallListener, which registers with the device when created. Each sensor report raises
 * ProcessSensorInput; the controller then copies translation, rotation and angle and times the gap
 * since the previous report. Movement is scaled by that gap, so speed follows elapsed time rather
 * than report rate. Dispose releases the listener and the view.
 */
using System;
using System.Windows;
using System.Windows.Media.Media3D;

using Melnotro.Designer.PcbDrawing.Implementation.UI;

namespace Melnotro.Designer.PcbDrawing.Implementation.Input.SpaceBall
{

    public class SpaceBallController: IDisposable
    {
		private INavigable navigable;
		private SpaceBallListener spaceBallListener;
		private DateTime lastTime;
		private State currentState;

		public SpaceBallController(INavigable navigable)
		{
			// Freezed is already the enum default, so this assignment changes nothing and lastTime
			// keeps its default until motion starts.
			this.CurrentState = State.Freezed;
			this.Navigable = navigable;

			var factory = new SpaceBallFactory();
			this.SpaceBallListener = new SpaceBallListener(factory);
		}

		public void Dispose()
		{
			this.SpaceBallListener = null;
			this.Navigable = null;
		}

		public INavigable Navigable
		{
			get => this.navigable;
			private set
			{
				if (this.navigable == value)
				{
					return;
				}
				this.navigable = value;
			}
		}

		public SpaceBallListener SpaceBallListener
		{
			get => this.spaceBallListener;
			// Replacing the listener disposes the old one, which unregisters it from the device,
			// and moves the input handler to the new one. Setting null, as Dispose does, only
			// releases the old one.
			private set
			{
				if (this.spaceBallListener == value)
					return;

				if (this.spaceBallListener != null)
				{
					this.spaceBallListener.Dispose();
					this.spaceBallListener.ProcessSensorInput -= this.SpaceBallListenerProcessSensorInput;
				}

				this.spaceBallListener = value;

				if (this.spaceBallListener != null)
				{
					this.spaceBallListener.ProcessSensorInput += this.SpaceBallListenerProcessSensorInput;
				}
			}
		}

		public Vector3D Translation { get; private set; }
		public Vector3D Rotation { get; private set; }
		public double Angle { get; private set; }

		public enum State
		{
			Freezed,
			Moving,
		}

		public State CurrentState
		{
			get => this.currentState;
			private set
			{
				if (this.currentState == value)
				{
					return;
				}

				this.currentState = value;

				switch (value)
				{
					case State.Freezed:
						break;
					case State.Moving:
                        // Restarting the clock when motion begins keeps the first period near
                        // zero; otherwise a report after a long idle gap would apply that whole
                        // gap as movement.
                        this.lastTime = DateTime.Now;
						break;
					default:
						break;
				}
			}
		}

		private void SpaceBallListenerProcessSensorInput(SpaceBallListener obj)
		{
			Update();
		}

		private bool TranslationUpdate()
		{
			var isModified = false;
			if (this.Translation != this.SpaceBallListener.Translation)
			{
				this.Translation = this.SpaceBallListener.Translation;
				isModified = true;
			}

			return isModified;
		}

		private bool RotationUpdate()
		{
			var isModified = false;
			if (this.Rotation != this.SpaceBallListener.Rotation)
			{
				this.Rotation = this.SpaceBallListener.Rotation;
				isModified = true;
			}

			return isModified;
		}

		private bool AngleUpdate()
		{
			var isModified = false;
			if (this.Angle != this.SpaceBallListener.Angle)
			{
				this.Angle = this.SpaceBallListener.Angle;
				isModified = true;
			}

			return isModified;
		}

		private void Update()
		{
			var translationVectorModified = this.TranslationUpdate();
			if (translationVectorModified)
			{
				// Motion state follows translation only: any nonzero translation means Moving, all
				// zeros means Freezed.
				this.CurrentState = this.Translation != default ? State.Moving : State.Freezed;
			}

			var rotationVectorModified = this.RotationUpdate();
			var rotationAngleModified = this.AngleUpdate();

			var now = DateTime.Now;
			var period = now - this.lastTime;
			// lastTime advances on every report, even when the view is not focused.
			this.lastTime = now;

			this.Update(period);
		}

		private void Update(TimeSpan period)
		{
			// An unfocused view ignores the input.
			if (!this.Navigable.Focused)
				return;

			var periodUnits = period.TotalSeconds;

			const double magicNumberTranslation = 2048;
			var mulZ = this.Translation.Z / magicNumberTranslation;

			const double velocityScale = 16;
			// Worked example: Z of 1024 over 0.05 s gives 1024/2048 × 0.05 × 16 = 0.4, so the
			// content scale grows by 40% around the screen centre. A negative Z shrinks it
			// instead.
			mulZ *= periodUnits * velocityScale;

			var newScaleFactor = this.Navigable.ContentScale * (1 + mulZ);

			var screenSizeHalf = this.Navigable.ScreenSize / 2;

			this.Navigable.ScaleAtScreenPoint(screenSizeHalf, newScaleFactor);

			const double magicNumberRotation = 16;

			// X is negated. With X of 100 over 0.05 s this yields the screen vector (-80, 0)
			// before ToContentScale converts it.
			var translationVector = new Vector(-this.Translation.X, this.Translation.Y) * (periodUnits * magicNumberRotation);
			translationVector = this.Navigable.ToContentScale(translationVector);

			var screenPanel = new Vector();
			var contentPanel = this.Navigable.ToContentPosition(screenPanel);
			contentPanel += translationVector;
			// The content point under the screen origin is shifted by the vector and placed back
			// at the origin, which pans the view.
			this.Navigable.ContentViewAtPoint(contentPanel, screenPanel);
		}
	}
}
