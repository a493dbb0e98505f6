namespace DeviceSettingsTool.Model {
    /// <summary>
    /// 表示言語の選択肢
    /// </summary>
    public class LanguageItem {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="id">カルチャ名</param>
        /// <param name="name">表示名</param>
        public LanguageItem(string id, string name) {
            Id = id;
            Name = name;
        }

        /// <summary>
        /// カルチャ名
        /// </summary>
        public string Id { get; }

        /// <summary>
        /// 表示名
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// 選択肢には表示名を表示する
        /// </summary>
        public override string ToString() {
            return Name;
        }
    }
}
