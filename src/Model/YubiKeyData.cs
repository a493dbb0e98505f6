namespace DeviceSettingsTool.Model {
    /// <summary>
    /// 画面に表示し、CSVログに記録するYubiKeyの情報
    /// </summary>
    public class YubiKeyData {
        /// <summary>
        /// シリアル番号
        /// </summary>
        public int? SerialNumber { get; set; }

        /// <summary>
        /// YubiKey名
        /// </summary>
        public string YubiKeyName { get; set; }

        /// <summary>
        /// ファームウェアバージョン
        /// </summary>
        public string FirmwareVersion { get; set; }
    }
}
