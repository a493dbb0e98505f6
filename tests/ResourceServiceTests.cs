/*
 * Checks that ChangeCulture swaps the texts of Properties.Resources and raises PropertyChanged
 * named "Resources" once per call. The test ends with "ja" as the culture, and its handler stays
 * attached to the shared ResourceService.Current.
 */
using System.Collections.Generic;
using Xunit;

namespace DeviceSettingsTool.Tests {
    /// <summary>
    /// 表示言語の切り替えのテスト
    /// </summary>
    public class ResourceServiceTests {
        [Fact]
        public void ChangeCultureSwitchesTextsAndNotifies() {
            var changed = new List<string>();
            ResourceService.Current.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            ResourceService.Current.ChangeCulture("en");
            // The English text is read between the two calls, because the later assertion shows
            // the same property returning Japanese once "ja" is set.
            var english = Properties.Resources.NonYubiKeyMessage;
            ResourceService.Current.ChangeCulture("ja");

            Assert.Equal("Not inserted", english);
            Assert.Equal("未挿入", Properties.Resources.NonYubiKeyMessage);
            Assert.Equal(new[] { "Resources", "Resources" }, changed);
        }
    }
}
