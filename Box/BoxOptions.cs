using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using Box.Helpers;
using Box.Misc;

namespace Box
{
	/// <summary>
	/// The program's options, one value for each OptionNames entry at its number. They are kept
	/// as XML in the user's application-data folder.
	/// </summary>
	public class BoxOptions
	{
		private object[] Values = new object[Enum.GetValues(typeof(OptionNames)).Length];
		private static DataContractSerializer Serializer = new DataContractSerializer(typeof(object[]),
			new Type[] { typeof(ArrayList), typeof(CustomButtonInfo), typeof(CustomButtonMenuItem), typeof(TabStatus), typeof(TabDetail) });

		/// <summary>
		/// The defaults, for the options that the program reads.
		/// </summary>
		public BoxOptions()
		{
			ArrayList buttons = new ArrayList();
			for ( int i=0;i<30;i++ )
				buttons.Add(new CustomButtonInfo());
			TabStatus status = new TabStatus();
			status.Tabs.Add(new TabDetail(TabNames.Travel, true, 0));
			status.Tabs.Add(new TabDetail(TabNames.Custom, true, 1));
			status.Tabs.Add(new TabDetail(TabNames.Options, true, 2));
			SetOption(OptionNames.CommandPrefix, "[");
			SetOption(OptionNames.FolderUO, "");
			SetOption(OptionNames.CustomButtons, buttons);
			SetOption(OptionNames.Status, status);
			SetOption(OptionNames.VerticalLayout, false);
			SetOption(OptionNames.VerticalTabsOnLeft, false);
			SetOption(OptionNames.BigMap, false);
			SetOption(OptionNames.NoTrammel, false);
		}

		public object GetOption(OptionNames name)
		{
			return Values[(int)name];
		}

		public void SetOption(OptionNames name, object value)
		{
			Values[(int)name] = value;
		}

		private static string FileName
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BoxOptions.xml"); }
		}

		/// <summary>
		/// The saved options, or the defaults when none were saved.
		/// </summary>
		public static BoxOptions Load()
		{
			BoxOptions options = new BoxOptions();
			if ( File.Exists(FileName) )
				using ( FileStream file = File.OpenRead(FileName) )
					options.Values = (object[])Serializer.ReadObject(file);
			return options;
		}

		public void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(FileName));
			using ( FileStream file = File.Create(FileName) )
				Serializer.WriteObject(file, Values);
		}
	}
}
