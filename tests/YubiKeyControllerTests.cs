/*
 * Drives YubiKeyController with StandInYubiKey proxies by calling its arrival and removal handlers
 * directly. With no real key attached, FindAll in the constructor finds none, so counts start at
 * 0. One test follows the count and the data of the single key. The other checks that a rewrite
 * writes each setting back unchanged and that nothing more is written once two keys are attached.
 */
using DeviceSettingsTool.Device;
using DeviceSettingsTool.Stubs;
using System.Collections.Generic;
using Xunit;
using Yubico.YubiKey;

namespace DeviceSettingsTool.Tests {
    /// <summary>
    /// MainWindow と同じ呼び方で YubiKeyController を動かすテスト(接続中のYubiKeyは無い前提)
    /// </summary>
    public class YubiKeyControllerTests {
        private static StandInYubiKey NewYubiKey(int serialNumber) {
            // A timeout of 15, an auto-eject of 300 and TouchEject produce the three "name=value"
            // strings the rewrite test expects.
            return new StandInYubiKey(serialNumber, FormFactor.UsbCKeychain, new FirmwareVersion(5, 4, 3), 15, 300, DeviceFlags.TouchEject);
        }

        [Fact]
        public void ArrivalsAndRemovalsAreFollowed() {
            var controller = new YubiKeyController();
            var first = NewYubiKey(1111111);
            var second = NewYubiKey(2222222);
            var counts = new List<int> { controller.GetTargetYubiKey().Item2 };
            controller.ArriveYubiKey(null, new YubiKeyDeviceEventArgs(first.Device));
            counts.Add(controller.GetTargetYubiKey().Item2);
            controller.ArriveYubiKey(null, new YubiKeyDeviceEventArgs(second.Device));
            var several = controller.GetTargetYubiKey();
            counts.Add(several.Item2);
            controller.RemoveYubiKey(null, new YubiKeyDeviceEventArgs(first.Device));
            var target = controller.GetTargetYubiKey();
            counts.Add(target.Item2);

            // The counts are 0 before any arrival, 1 and 2 after the two arrivals, and 1 after the
            // removal.
            Assert.Equal(new[] { 0, 1, 2, 1 }, counts);
            Assert.Null(several.Item1);
            Assert.Equal(2222222, target.Item1.SerialNumber);
            Assert.Equal("YubiKey UsbCKeychain", target.Item1.YubiKeyName);
            Assert.Equal("5.4.3", target.Item1.FirmwareVersion);
        }

        [Fact]
        public void RewriteWritesTheSingleKeysSettingsBack() {
            var controller = new YubiKeyController();
            var yubiKey = NewYubiKey(1111111);
            controller.ArriveYubiKey(null, new YubiKeyDeviceEventArgs(yubiKey.Device));

            var rewritten = controller.RewriteYubiKey();

            Assert.Equal(new[] { "ChallengeResponseTimeout=15", "AutoEjectTimeout=300", "DeviceFlags=TouchEject" }, yubiKey.Written);
            Assert.Equal(1111111, rewritten.SerialNumber);

            controller.ArriveYubiKey(null, new YubiKeyDeviceEventArgs(NewYubiKey(2222222).Device));
            // The second arrival makes the count 2, so RewriteYubiKey throws internally, logs and
            // returns null. Written staying at 3 shows that no setter ran.
            Assert.Null(controller.RewriteYubiKey());
            Assert.Equal(3, yubiKey.Written.Count);
        }
    }
}
