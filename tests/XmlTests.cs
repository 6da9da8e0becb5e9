/*
 * Fills the form from the stand, saves the tables of seven controls to XML twice, loads the second
 * file into a fresh window and compares all rows. Also checks that a file with another root
 * element and a cut-off file are both refused with a message.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TTR_01.Tests
{
    public class XmlTests : UiTest
    {
        static readonly string[] Controls = { "devcCtrl", "contCtrl", "pumpCtrl", "weekCtrl", "currCtrl", "hrecCtrl", "chartCurrCtrl" };

        object[][] Shown()
        {
            // Rows of all controls, in the order of Controls, are joined into one list of item
            // arrays, so one compare covers every table.
            return Controls.SelectMany(c => Do(() => ((DataTable)Call(Get<Control>(c), "Get_DataTable")).Rows.Cast<DataRow>()
                .Select(r => r.ItemArray).ToArray())).ToArray();
        }
        string TempFile(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            // Any file left at this path from an earlier run is removed first.
            File.Delete(path);
            return path;
        }

        [Fact]
        public void SaveTwiceAndLoadInFreshWindowShowsWhatWasSaved()
        {
            Click("btGetParams_Click");
            WaitFor(() => Get<Button>("btGetParams").Enabled);
            Click("btGetCurr_Click");
            WaitFor(() => Get<ChartCurrControl>("chartCurrCtrl").Get_DataTable().Rows.Count == 1);
            Check("chbGetArchH", true);
            // Reading the hourly archive is given up to 120 seconds here.
            WaitFor(() => Message() == "Чтение часового архива окончено", 120);
            object[][] saved = Shown();
            foreach(string path in new[] { TempFile("ttr_a.xml"), TempFile("ttr_b.xml") })
            {
                // The color is reset so that Result waits for this save's outcome and not the one
                // from the previous pass.
                Do(() => Get<Button>("btSaveXml").BackColor = System.Drawing.Color.Empty);
                Post(() => Call(form, "btSaveXml_Click", null, System.EventArgs.Empty));
                // The suggested file name is checked first, then FileDialog answers the same
                // dialog.
                Dialog(f => Assert.Equal("TTR-01_16051234", Find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text));
                FileDialog(path);
                Assert.True(Result("btSaveXml"));
            }
            Do(() => form.Close());
            form = Open(Port);
            Post(() => Call(form, "btLoadXml_Click", null, System.EventArgs.Empty));
            FileDialog(Path.Combine(Path.GetTempPath(), "ttr_b.xml"));
            Assert.True(Result("btLoadXml"));
            Assert.Equal(saved, Shown());
        }

        [Fact]
        public void OtherXmlFileIsRefused()
        {
            string path = TempFile("ttr_other.xml");
            foreach(string text in new[] { "<settings><port>COM1</port></settings>", "<TTR-01A-01USER><Devc>" })    // чужой и оборванный файлы
            {
                File.WriteAllText(path, text);
                Do(() => Get<Button>("btLoadXml").BackColor = System.Drawing.Color.Empty);
                Post(() => Call(form, "btLoadXml_Click", null, System.EventArgs.Empty));
                FileDialog(path);
                Assert.False(Result("btLoadXml"));
                Assert.Equal("Неверный файл " + path, Message());
            }
        }
    }
}
