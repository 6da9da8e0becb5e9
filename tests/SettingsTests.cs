/*
 * Tests reading all device settings into the device, control, pump and week grids, and writing
 * single edited values back. ReadAll clicks the read button and waits until it is enabled again,
 * which marks the end of the chain. The constructor's handler records the outcome of every
 * holding-register write reply in writes. Edit uses that list to tell whether an edit produced a
 * write and to assert that none failed.
 */
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TTR_01.Tests
{
    public class SettingsTests : UiTest
    {
        void ReadAll()
        {
            Click("btGetParams_Click");
            WaitFor(() => Get<Button>("btGetParams").Enabled);
        }
        //* Правка ячейки, как пользователем; false - ничего не записано
        bool Edit(string control, int row, int col, string text)
        {
            // The count is taken before the edit, and the 500 ms pause gives the write and its
            // reply time to arrive.
            int n = writes.Count;
            Do(() => ((DataGridView)Field(Get<Control>(control), "grid")).Rows[row].Cells[col].Value = text);
            Thread.Sleep(500);
            Assert.DoesNotContain(false, writes);
            return writes.Count > n;
        }
        /// <summary>
        /// Field initialisers run before the constructor body, so the list exists when the handler
        /// is attached.
        /// </summary>
        List<bool> writes = new List<bool>();

        public SettingsTests()
        {
            Do(() => Get<MdbsCtrl>("Mdbs").EndOfSetHoldingRegisters += (s, e) => writes.Add(e.NotError));
        }

        [Fact]
        public void ReadAllShowsEveryBlockOfTheDevice()
        {
            ReadAll();
            Assert.Equal("Получены настройки модуля", Message());
            Assert.True(Result("btGetParams"));
            Assert.Equal("TTR-01A (01)    02.03 2016-05-12", Cell("devcCtrl", 0));
            Assert.Equal("TTR-01A", Do(() => Get<DeviceControl>("devcCtrl").Get_DeviceName()));
            Assert.Equal("16051234", Do(() => Get<DeviceControl>("devcCtrl").Get_Number()));
            Assert.Equal(new[] { "Котельная, ул. Садовая 5", "247", "115200", "1" },
                new[] { Cell("devcCtrl", 3), Cell("devcCtrl", 4), Cell("devcCtrl", 5), Cell("devcCtrl", 6) });
            Assert.Equal(new[] { "0", "21", "18", "95", "30", "120" },
                new[] { Cell("contCtrl", 0), Cell("contCtrl", 1), Cell("contCtrl", 2), Cell("contCtrl", 3), Cell("contCtrl", 4), Cell("contCtrl", 5) });
            Assert.Equal(new[] { "2", "24", "5", "7" }, new[] { Cell("pumpCtrl", 0), Cell("pumpCtrl", 1), Cell("pumpCtrl", 2), Cell("pumpCtrl", 3) });
            Assert.Equal(new[] { "06:00", "22:00", "06:00", "23:00", "08:00", "22:00" },
                new[] { Cell("weekCtrl", 0, 1), Cell("weekCtrl", 0, 2), Cell("weekCtrl", 4, 1), Cell("weekCtrl", 4, 2), Cell("weekCtrl", 6, 1), Cell("weekCtrl", 6, 2) });
        }

        [Fact]
        public void FailedStepEndsTheChainWithItsMessageAndGivesButtonsBack()
        {
            // Nothing answers at address 1, so the chain stops at its first step, the software
            // version, and must clear the loading flag.
            Do(() => Get<MdbsCtrl>("Mdbs").Addr = 1);
            ReadAll();
            Assert.Equal("Ошибка при получении версии ПО", Message());
            Assert.False(Result("btGetParams"));
            Assert.False(Do(() => Get<bool>("IsLoadingAllParams")));
        }

        [Fact]
        public void EditingOneValueWritesThatParameterOnly()
        {
            ReadAll();
            Assert.True(Edit("devcCtrl", 3, 1, "Пункт №2"));
            Assert.True(Edit("devcCtrl", 5, 1, "9600"));
            Assert.True(Edit("contCtrl", 1, 1, "23"));
            Assert.True(Edit("pumpCtrl", 3, 1, "9"));
            Assert.True(Edit("weekCtrl", 4, 2, "21:30"));
            // Text, an impossible time and an unlisted baud rate are rejected without any write.
            Assert.False(Edit("contCtrl", 2, 1, "тепло"));
            Assert.False(Edit("weekCtrl", 4, 1, "25:99"));
            Assert.False(Edit("devcCtrl", 5, 1, "1000"));
            ReadAll();
            // Re-reading shows the edits were kept, while untouched neighbours such as 18 and
            // 06:00 kept their values.
            Assert.Equal(new[] { "Пункт №2", "9600", "23", "18", "9", "06:00", "21:30" },
                new[] { Cell("devcCtrl", 3), Cell("devcCtrl", 5), Cell("contCtrl", 1), Cell("contCtrl", 2), Cell("pumpCtrl", 3), Cell("weekCtrl", 4, 1), Cell("weekCtrl", 4, 2) });
            // The original values are written back for the other tests.
            Assert.True(Edit("devcCtrl", 3, 1, "Котельная, ул. Садовая 5"));
            Assert.True(Edit("devcCtrl", 5, 1, "115200"));
            Assert.True(Edit("contCtrl", 1, 1, "21"));
            Assert.True(Edit("pumpCtrl", 3, 1, "7"));
            Assert.True(Edit("weekCtrl", 4, 2, "23:00"));
        }
    }
}
