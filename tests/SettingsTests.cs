/*
 * Tests the settings dialog against the registry. Each test builds a Settings form, reads or edits
 * its public controls, closes it through Close, then builds a fresh form to see what was reloaded.
 * The constructor clears the stored key first, so the defaults and seeded values are predictable.
 * Rows flattens the replacement grid into find and replace string pairs. The language test depends
 * on LangDic's embedded table holding English and German texts for the listed control names.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;


namespace ArchiveDownloader.Tests
{
	/// <summary>
	/// Each test starts from an empty settings key and closes the dialog as the program does.
	/// </summary>
	public class SettingsTests
	{
		public SettingsTests()
		{
			string name = Application.UserAppDataRegistry.Name;
			// UserAppDataRegistry.Name begins with the hive, as in HKEY_CURRENT_USER\..., so
			// cutting up to the first backslash leaves a path relative to Registry.CurrentUser.
			// The false argument keeps a missing key from throwing.
			Registry.CurrentUser.DeleteSubKeyTree(name.Substring(name.IndexOf('\\') + 1), false);
		}

		private static void Close(Settings settings)
		{
			// Show creates the window handle first; without one, Form.Close disposes the form
			// without raising its closing events, and the tests expect closing to store the edited
			// values.
			settings.Show();
			settings.Close();
		}

		private static string[][] Rows(Settings settings)
		{
			// A cell that holds no string reads as null, so a half-filled row comes back as, say,
			// { "*", null }.
			return settings.dataGridViewReplace.Rows.Cast<DataGridViewRow>().Select(r => new[] { r.Cells[0].Value as string, r.Cells[1].Value as string }).ToArray();
		}

		[Fact]
		public void OpensWithTheDefaultsOnAnEmptyKey()
		{
			Settings settings = new Settings();
			Assert.Equal(@"C:\temp", settings.textBoxDownloadFolder.Text);
			Assert.Equal("index.html", settings.textBoxDirectoryIndex.Text);
			Assert.True(settings.checkBoxClear.Checked);
			Assert.False(settings.checkBoxRelative.Checked || settings.checkBoxRobotsTxt.Checked);
			Assert.True(settings.radioButtonNewer.Checked);
			Assert.Equal(3, settings.numericUpDownFileInfo.Value);
			Assert.Equal(3, settings.numericUpDownFile.Value);
			Assert.True(settings.radioButtonAsk.Checked);
			Assert.Equal("Automatic", settings.comboBoxEncoding.SelectedItem);
			// The default grid has seven rows, one per character listed; the seventh, %, maps to
			// _pr_.
			Assert.Equal(new[] { "?", "#", "=", "&", ";", "+", "%" }, Rows(settings).Select(r => r[0]));
			Assert.Equal("_pr_", Rows(settings)[6][1]);
			Assert.Equal(0, settings.comboBoxLang.SelectedIndex);
			Assert.Equal("Clear Web Archive scripts and comments", settings.checkBoxClear.Text);
			Assert.Equal("Find", settings.dataGridViewReplace.Columns[0].HeaderText);
		}

		[Fact]
		public void KeepsEveryOptionForTheNextDialog()
		{
			Settings settings = new Settings();
			settings.textBoxDownloadFolder.Text = "/tmp/archive";
			settings.textBoxDirectoryIndex.Text = "default.htm";
			settings.checkBoxClear.Checked = false;
			settings.checkBoxRelative.Checked = true;
			settings.checkBoxRobotsTxt.Checked = true;
			settings.radioButtonOlder.Checked = true;
			settings.radioButtonDontOverwrite.Checked = true;
			settings.numericUpDownFileInfo.Value = 7;
			settings.numericUpDownFile.Value = 20;
			Close(settings);

			settings = new Settings();
			Assert.Equal("/tmp/archive", settings.textBoxDownloadFolder.Text);
			Assert.Equal("default.htm", settings.textBoxDirectoryIndex.Text);
			Assert.Equal(new[] { false, true, true }, new[] { settings.checkBoxClear.Checked, settings.checkBoxRelative.Checked, settings.checkBoxRobotsTxt.Checked });
			Assert.Equal(new[] { false, true }, new[] { settings.radioButtonNewer.Checked, settings.radioButtonOlder.Checked });
			Assert.Equal(new[] { false, false, true }, new[] { settings.radioButtonAsk.Checked, settings.radioButtonOverwrite.Checked, settings.radioButtonDontOverwrite.Checked });
			Assert.Equal(7, settings.numericUpDownFileInfo.Value);
			Assert.Equal(20, settings.numericUpDownFile.Value);
		}

		[Fact]
		public void StoresFilledReplacementRowsInsteadOfTheDefaults()
		{
			// One seeded replacement shows that a stored list takes the place of all seven default
			// rows.
			Application.UserAppDataRegistry.CreateSubKey("Replacements").SetValue("x", "_y_");
			Settings settings = new Settings();
			Assert.Equal(new[] { new[] { "x", "_y_" } }, Rows(settings));
			((TabControl)settings.Controls.Find("tabControlGeneral", true)[0]).SelectedIndex = 1;
			// PerformClick does nothing on a button that cannot be selected, so the tab holding it
			// is chosen and the form is shown first.
			Button addRaw = (Button)settings.Controls.Find("buttonAddRaw", true)[0];
			settings.Show();
			addRaw.PerformClick();
			addRaw.PerformClick();
			addRaw.PerformClick();
			// The three added rows follow the stored one at index 0; rows 2 and 3 each lack one
			// cell.
			settings.dataGridViewReplace.Rows[1].SetValues("!", "_x_");
			settings.dataGridViewReplace.Rows[2].SetValues("*", null);
			settings.dataGridViewReplace.Rows[3].SetValues(null, "_z_");
			settings.Close();

			// Only fully filled rows are stored, as value names under Replacements; sorting keeps
			// the check independent of the registry's enumeration order.
			Assert.Equal(new[] { "!", "x" }, Application.UserAppDataRegistry.OpenSubKey("Replacements").GetValueNames().OrderBy(n => n));
			Assert.Equal(new[] { new[] { "!", "_x_" }, new[] { "x", "_y_" } }, Rows(new Settings()).OrderBy(r => r[0]));

			Settings edited = new Settings();
			edited.dataGridViewReplace.Rows.Cast<DataGridViewRow>().First(r => "x".Equals(r.Cells[0].Value)).Cells[0].Value = "y";
			Close(edited);
			// After renaming the find string, no value named x is left, so the stored set is
			// rewritten rather than added to.
			Assert.Equal(new[] { "!", "y" }, Application.UserAppDataRegistry.OpenSubKey("Replacements").GetValueNames().OrderBy(n => n));
		}

		[Fact]
		public void ListsTheBrowserEncodingsAndKeepsTheChosenOne()
		{
			Settings settings = new Settings();
			string[] encodings = Encoding.GetEncodings().Select(i => i.GetEncoding()).Where(e => e.IsBrowserDisplay).Select(e => e.WebName).ToArray();
			Assert.Equal(new[] { "Automatic" }.Concat(encodings), settings.comboBoxEncoding.Items.Cast<string>());
			// Index 0 is Automatic, so the encodings are shifted by one: with three browser
			// encodings, the items run from 0 to 3, and index 3 is the last encoding.
			settings.comboBoxEncoding.SelectedIndex = encodings.Length;
			Close(settings);

			Assert.Equal(encodings.Last(), new Settings().comboBoxEncoding.SelectedItem);
		}

		[Fact]
		public void ShowsTheChosenLanguageInTheNextDialog()
		{
			Settings english = new Settings();
			Assert.Equal(new[] { "English", "Deutsch" }, english.comboBoxLang.Items.Cast<string>());
			english.comboBoxLang.SelectedIndex = 1;
			Close(english);

			// Find with true searches nested controls, and [0] throws when nothing matches, so
			// each name must exist somewhere under the form.
			string[] names = { "tabPageGeneral", "tabPageLang", "groupBoxOverwrite", "groupBoxContent", "groupBoxDownloadPriority", "groupBoxEncoding", "groupBoxReplace", "groupBoxSelectLang", "labelFileThreads", "labelFileInfoThreads", "labelDirectoryIndex", "labelDownloadFolder", "buttonSetFolder", "buttonAddRaw", "buttonCancel", "checkBoxClear", "checkBoxRelative", "checkBoxRobotsTxt", "radioButtonAsk", "radioButtonOverwrite", "radioButtonDontOverwrite", "radioButtonNewer", "radioButtonOlder" };
			Settings german = new Settings();
			Assert.Equal("Einstellungen", german.Text);
			// Column headers are not controls, so ApplyLanguageForm's walk over Controls does not
			// reach them; this checks that they are translated as well.
			Assert.Equal(new[] { "Suchen", "Ersetzen" }, german.dataGridViewReplace.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
			Assert.Equal("Abbrechen", german.Controls.Find("buttonCancel", true)[0].Text);
			string[] germanTexts = names.Select(n => german.Controls.Find(n, true)[0].Text).ToArray();
			german.comboBoxLang.SelectedIndex = 0;
			Close(german);

			english = new Settings();
			Assert.Equal("Settings", english.Text);
			Assert.Equal("Find", english.dataGridViewReplace.Columns[0].HeaderText);
			for (int i = 0; i < names.Length; i++)
			{
				// Each listed control must show different English and German texts, which shows
				// that the language chosen in the last dialog reaches each of these controls, not
				// only the window title.
				Assert.NotEqual(germanTexts[i], english.Controls.Find(names[i], true)[0].Text);
			}
		}
	}
}
