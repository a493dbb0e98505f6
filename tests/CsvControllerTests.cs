/*
 * Tests the CSV log against real files in a temporary folder. xUnit makes a new instance for each
 * test and calls Dispose after it, so each test gets its own folder, which is deleted afterwards.
 * The tests cover a write-and-read round trip, replacing a row by serial number as the log is
 * updated, a failed write into a missing folder, and an empty file reading as an empty list.
 */
using DeviceSettingsTool.Model;
using DeviceSettingsTool.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace DeviceSettingsTool.Tests {
    /// <summary>
    /// 再書き込みしたYubiKeyのCSVログのテスト
    /// </summary>
    public class CsvControllerTests : IDisposable {
        private readonly string _folder = Directory.CreateTempSubdirectory().FullName;

        public void Dispose() {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Each item is flattened to "serial|name|version" so the lists can be compared as strings,
        /// since YubiKeyData defines no equality of its own.
        /// </summary>
        private static List<string> Rows(List<YubiKeyData> list) {
            return list.Select(y => y.SerialNumber + "|" + y.YubiKeyName + "|" + y.FirmwareVersion).ToList();
        }

        [Fact]
        public void LogIsReadBackAndKeepsOneRowPerSerial() {
            var path = Path.Combine(_folder, "configuration_log.csv");
            var list = new List<YubiKeyData> {
                new YubiKeyData { SerialNumber = 1111111, YubiKeyName = "YubiKey UsbAKeychain", FirmwareVersion = "5.2.7" },
                new YubiKeyData { SerialNumber = 2222222, YubiKeyName = "YubiKey UsbCNano", FirmwareVersion = "5.4.3" }
            };
            Assert.True(CsvController.WriteCsvFile(path, list));
            var read = CsvController.ReadCsvFile(path);
            Assert.Equal(Rows(list), Rows(read));

            // MainWindow と同じく、同じシリアル番号の行を置き換えてから書き込む
            var again = new YubiKeyData { SerialNumber = 1111111, YubiKeyName = "YubiKey UsbAKeychain", FirmwareVersion = "5.7.1" };
            // After removal only 2222222 remains, and adding the new 1111111 row puts it last.
            // That gives the order the final assertion expects, with the version now 5.7.1.
            read.RemoveAll(y => y.SerialNumber == again.SerialNumber);
            read.Add(again);
            Assert.True(CsvController.WriteCsvFile(path, read));
            Assert.Equal(new[] { "2222222|YubiKey UsbCNano|5.4.3", "1111111|YubiKey UsbAKeychain|5.7.1" }, Rows(CsvController.ReadCsvFile(path)));
        }

        [Fact]
        public void WriteIntoMissingFolderFails() {
            var path = Path.Combine(_folder, "missing", "configuration_log.csv");
            // File.WriteAllLines cannot create the missing folder. WriteCsvFile catches that
            // failure and returns false instead of throwing.
            Assert.False(CsvController.WriteCsvFile(path, new List<YubiKeyData>()));
        }

        [Fact]
        public void EmptyFileReadsAsEmptyList() {
            var path = Path.Combine(_folder, "empty.csv");
            File.WriteAllText(path, "");
            // An empty file yields no lines at all, so Skip(1) leaves nothing even though there is
            // no header line.
            Assert.Empty(CsvController.ReadCsvFile(path));
        }
    }
}
