/*
 * Receives space-ball callbacks from the device and republishes them as .NET events. Construction
 * registers the listener with the device through the factory, and Dispose unregisters it once.
 * Each DoSensorInput call updates translation, rotation and angle, raising a change event only for
 * values that differ, and then raises ProcessSensorInput.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Media.Media3D;

namespace Melnotro.Designer.PcbDrawing.Implementation.Input.SpaceBall
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class SpaceBallListener: EDP.ISpaceBallListener, IDisposable
	{
		/// <summary>
		/// Guards Dispose so that Deactivate runs at most once.
		/// </summary>
		private bool disposed;
		private readonly SpaceBallFactory factory;
		private Vector3D translation;
		private Vector3D rotation;
		private double angle;

		public event Action<SpaceBallListener>? ProcessSensorInput;

		public event Action<SpaceBallListener, Vector3D>? TranslationChanged;
		public event Action<SpaceBallListener, Vector3D>? RotationChanged;
		public event Action<SpaceBallListener, double>? AngleChanged;

		public event Action<SpaceBallListener, int>? KeyDown;
		public event Action<SpaceBallListener, int>? KeyUp;

		public SpaceBallListener(SpaceBallFactory factory)
		{
			// Activate uses the factory, so it must come after this assignment.
			this.factory = factory;
			((EDP.ISpaceBallListener)this).Activate();
		}

		public void Dispose()
		{
			if (!this.disposed)
			{
				this.disposed = true;
				((EDP.ISpaceBallListener)this).Deactivate();
			}
		}

		public Vector3D Translation
		{
			get => this.translation;
			private set
			{
				if(this.translation == value)
				{
					return;
				}
				this.translation = value;
				this.TranslationChanged?.Invoke(this, value);
			}
		}

		public Vector3D Rotation
		{
			get => this.rotation;
			private set
			{
				if(this.rotation == value)
				{
					return;
				}
				this.rotation = value;
				this.RotationChanged?.Invoke(this, value);
			}
		}

		public double Angle
		{
			get => this.angle;
			set
			{
				if(this.angle == value)
				{
					return;
				}
				this.angle = value;
				this.AngleChanged?.Invoke(this, value);
			}
		}

		[DispId(514754)]
		public void DoSensorInput(EDP.ISpaceBallVector argTranslation, EDP.ISpaceBallVector argxis, float argngle)
		{
			this.Translation = new Vector3D(argTranslation.GetX(), argTranslation.GetY(), argTranslation.GetZ());
			this.Rotation = new Vector3D(argxis.GetX(), argxis.GetY(), argxis.GetZ());
			this.Angle = argngle;
			// Raised last so that handlers see all three values already updated.
			this.ProcessSensorInput?.Invoke(this);
		}

		[DispId(514755)]
		public void DoKeyDown(int argKeyCode)
		{
			this.KeyDown?.Invoke(this, argKeyCode);
		}

		[DispId(514756)]
		public void DoKeyUp(int argKeyCode)
		{
			this.KeyUp?.Invoke(this, argKeyCode);
		}

		[DispId(514757)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void EDP.ISpaceBallListener.Activate()
		{
			// With no device available this does nothing, and no input will arrive.
			this.factory.GetSpaceBall()?.AddListener(this);
		}

		[DispId(514758)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void EDP.ISpaceBallListener.Deactivate()
		{
			// Fetches the device again from the factory and removes this listener from it, if a
			// device is returned.
			this.factory.GetSpaceBall()?.RemoveListener(this);
		}
	}
}
