// Stand-in for System.Windows.Forms.AxHost, the ActiveX host, which Mono can't supply (it has no COM/ActiveX):
// only the members the chart wrapper (AxChartFX) and ChartManager use. Declared in this assembly, so it wins over
// the framework's type of the same name (warning CS0436). Instead of a COM object it creates the plain .NET object
// whose [Guid] is the class id, and shows that object's view control, if it has one, filling the host.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

namespace System.Windows.Forms
{
	public abstract class AxHost : Control, ISupportInitialize
	{
		private readonly string clsid;
		private object instance;
		private IStandInOcx standIn;
		private ContainerControl containingControl;
		private State ocxState;
		private AboutBoxDelegate aboutBoxDelegate;

		protected AxHost(string clsid)
		{
			this.clsid = clsid;
		}

		public ContainerControl ContainingControl
		{
			get { return containingControl; }
			set { containingControl = value; }
		}

		/// <summary>Kept only: there is no persisted ActiveX state to load.</summary>
		public State OcxState
		{
			get { return ocxState; }
			set { ocxState = value; }
		}

		public new virtual bool Enabled
		{
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}

		public void BeginInit()
		{
		}

		/// <summary>
		/// The object is made here (or when the handle is made, whichever comes first), so the wrapper's
		/// members work before the window exists.
		/// </summary>
		public void EndInit()
		{
			CreateOcx();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			CreateOcx();
			base.OnHandleCreated(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && instance != null)
			{
				DetachSink();
				instance = null;
			}
			base.Dispose(disposing);
		}

		private void CreateOcx()
		{
			if (instance != null)
				return;
			instance = CreateInstanceFor(clsid);
			standIn = instance as IStandInOcx;
			AttachInterfaces();
			CreateSink();
			if (standIn != null && standIn.View != null)
			{
				standIn.View.Dock = DockStyle.Fill;
				Controls.Add(standIn.View);
			}
			OnInPlaceActive();
		}

		/// <summary>Creates the class in this assembly that carries the [Guid] of the class id.</summary>
		private static object CreateInstanceFor(string clsid)
		{
			Guid id = new Guid(clsid);
			Type[] types;
			try
			{
				types = typeof(AxHost).Assembly.GetTypes();
			}
			catch (System.Reflection.ReflectionTypeLoadException e)
			{
				types = e.Types;
			}
			foreach (Type t in types)
			{
				if (t == null || !t.IsClass || t.IsAbstract)
					continue;
				object[] attrs = t.GetCustomAttributes(typeof(GuidAttribute), false);
				if (attrs.Length > 0 && new Guid(((GuidAttribute)attrs[0]).Value) == id)
					return Activator.CreateInstance(t, true);
			}
			throw new InvalidOperationException("No stand-in class for the ActiveX class id " + clsid);
		}

		public object GetOcx()
		{
			return instance;
		}

		protected bool PropsValid()
		{
			return instance != null;
		}

		protected virtual void AttachInterfaces()
		{
		}

		protected virtual void CreateSink()
		{
		}

		protected virtual void DetachSink()
		{
		}

		protected virtual void OnInPlaceActive()
		{
		}

		protected void SetAboutBoxDelegate(AboutBoxDelegate d)
		{
			aboutBoxDelegate = d;
		}

		#region converters
		protected static Color GetColorFromOleColor(uint color)
		{
			return ColorTranslator.FromOle((int)color);
		}

		protected static uint GetOleColorFromColor(Color color)
		{
			return (uint)ColorTranslator.ToOle(color);
		}

		protected static object GetIFontFromFont(Font font)
		{
			return font == null ? null : new FontDisp(font);
		}

		protected static Font GetFontFromIFont(object font)
		{
			FontDisp f = font as FontDisp;
			return f == null ? null : f.Font;
		}

		protected static object GetIPictureFromPicture(Image image)
		{
			return image == null ? null : new PictureDisp(image);
		}

		protected static Image GetPictureFromIPicture(object picture)
		{
			PictureDisp p = picture as PictureDisp;
			return p == null ? null : p.Image;
		}

		private class FontDisp : stdole.IFontDisp
		{
			public readonly Font Font;

			public FontDisp(Font font)
			{
				Font = font;
			}
		}

		private class PictureDisp : stdole.IPictureDisp
		{
			public readonly Image Image;

			public PictureDisp(Image image)
			{
				Image = image;
			}
		}
		#endregion converters

		#region nested types
		/// <summary>
		/// What a stand-in object offers its host in place of COM: a control to show, and the
		/// connection of an event sink.
		/// </summary>
		public interface IStandInOcx
		{
			Control View { get; }
			void Advise(object sink);
			void Unadvise(object sink);
		}

		public delegate void AboutBoxDelegate();

		public enum ActiveXInvokeKind
		{
			MethodInvoke,
			PropertyGet,
			PropertySet
		}

		[Serializable]
		public class State
		{
		}

		[AttributeUsage(AttributeTargets.Class, Inherited = false)]
		public sealed class ClsidAttribute : Attribute
		{
			private readonly string val;

			public ClsidAttribute(string clsid)
			{
				val = clsid;
			}

			public string Value
			{
				get { return val; }
			}
		}

		public class InvalidActiveXStateException : Exception
		{
			public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
				: base("The ActiveX control is not created yet: " + kind + " " + name)
			{
			}
		}

		/// <summary>Hands the sink to the stand-in object, which raises the events on it.</summary>
		public class ConnectionPointCookie
		{
			private IStandInOcx source;
			private object sink;

			public ConnectionPointCookie(object source, object sink, Type eventInterface)
			{
				if (!(source is IStandInOcx) || !eventInterface.IsInstanceOfType(sink))
					throw new InvalidCastException("The object has no connection point for " + eventInterface.Name);
				this.source = (IStandInOcx)source;
				this.sink = sink;
				this.source.Advise(sink);
			}

			public void Disconnect()
			{
				if (source != null)
				{
					source.Unadvise(sink);
					source = null;
					sink = null;
				}
			}
		}
		#endregion nested types
	}
}
