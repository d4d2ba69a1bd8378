using System;
using System.Windows.Forms;

namespace Box.Tabs.Panels
{
	/// <summary>
	/// A panel that builds the parameters of a command and keeps its data as a string.
	/// </summary>
	public abstract class BoxPanel : UserControl
	{
		public abstract Misc.BoxData.PanelType PanelType
		{
			get;
		}

		/// <summary>
		/// Throws CommandNotDefinedException when the panel isn't filled in.
		/// </summary>
		protected abstract string DefineCommand( bool UseWarnings );

		protected abstract string GetData();

		protected abstract void SetData( string data );

		public string GetCommand( bool UseWarnings )
		{
			return DefineCommand( UseWarnings );
		}

		public string Data
		{
			get { return GetData(); }
			set { SetData( value ); }
		}
	}

	public class CommandNotDefinedException : Exception
	{
	}
}
