/*
 * Saves and loads the log of rewritten keys as a UTF-8 text file of three comma-separated columns
 * under a fixed header line. WriteCsvFile replaces the whole file from a list. ReadCsvFile turns
 * every line after the first back into YubiKeyData. To update the log, a caller reads it, edits
 * the list and writes it all back.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace DeviceSettingsTool.Util {
    /// <summary>
    /// 再書き込みしたYubiKeyのCSVログの読み書き
    /// </summary>
    public static class CsvController {
        // ロガー
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static readonly string HEADER = "SerialNumber,YubiKeyName,FirmwareVersion";

        /// <summary>
        /// CSVログを読み込む(ヘッダ行は読み飛ばす)
        /// </summary>
        public static List<Model.YubiKeyData> ReadCsvFile(string path) {
            // Fields are split on every comma with no quoting, so each line must have at least
            // three fields. A line with fewer makes fields[1] or fields[2] throw, and this method
            // does not catch it. An empty or non-numeric serial reads as null.
            return File.ReadAllLines(path, Encoding.UTF8).Skip(1)
                .Select(line => line.Split(','))
                .Select(fields => new Model.YubiKeyData {
                    SerialNumber = int.TryParse(fields[0], out int serialNumber) ? serialNumber : (int?)null,
                    YubiKeyName = fields[1],
                    FirmwareVersion = fields[2]
                })
                .ToList();
        }

        /// <summary>
        /// CSVログを書き込む(ファイルは置き換える)
        /// </summary>
        /// <returns>書き込めた場合はtrue</returns>
        public static bool WriteCsvFile(string path, List<Model.YubiKeyData> list) {
            try {
                var lines = new List<string> { HEADER };
                // A null SerialNumber concatenates as empty text, giving for example ",YubiKey
                // UsbCNano,5.4.3", which reads back as a null serial.
                lines.AddRange(list.Select(y => y.SerialNumber + "," + y.YubiKeyName + "," + y.FirmwareVersion));
                File.WriteAllLines(path, lines, Encoding.UTF8);
                return true;
            } catch (Exception ex) {
                // Any failure, such as a missing folder or a locked file, is logged and reported
                // only through the false result.
                _logger.Error(ex);
                return false;
            }
        }
    }
}
