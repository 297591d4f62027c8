using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;


namespace ES.NET
{
	/// <summary>
	/// The language dictionary. Its table, Languages.txt, is embedded in the assembly: the first
	/// line names the languages, and each further line holds a key and its text in each language,
	/// separated by tabs.
	/// </summary>
	public static class LangDic
	{
		private static string[] languages;
		private static Dictionary<string, string[]> texts = new Dictionary<string, string[]>();

		/// <summary>
		/// The current language, an index into the languages of the table.
		/// </summary>
		public static int LanguageIndex { get; set; }

		static LangDic()
		{
			using (StreamReader reader = new StreamReader(typeof(LangDic).Assembly.GetManifestResourceStream("Languages.txt"), Encoding.UTF8))
			{
				languages = reader.ReadLine().Split('\t');
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					string[] cells = line.Split('\t');
					texts[cells[0]] = cells;
				}
			}
		}

		/// <summary>
		/// Fills the combo box with the names of the languages, in the table's order.
		/// </summary>
		public static void InitComboBox(ComboBox comboBox)
		{
			comboBox.Items.AddRange(languages);
		}

		/// <summary>
		/// The current language's text for a key, or null when the table has none.
		/// </summary>
		public static string GetText(string key)
		{
			string[] cells;
			return texts.TryGetValue(key, out cells) ? cells[LanguageIndex + 1] : null;
		}

		/// <summary>
		/// Sets the text of the control, the form itself when it is null, and of all the controls
		/// nested in it, from their names. A control that the table does not name keeps its text.
		/// </summary>
		public static void ApplyLanguageForm(Form form, Control control)
		{
			control = control ?? form;
			string text = GetText(control.Name);
			if (text != null)
			{
				control.Text = text;
			}
			foreach (Control child in control.Controls)
			{
				ApplyLanguageForm(form, child);
			}
		}
	}
}
