/*
 * Keeps the list of attached YubiKeys and rewrites the settings of a key only when exactly one is
 * attached. The constructor fills the list once from YubiKeyDevice.FindAll. After that,
 * ArriveYubiKey and RemoveYubiKey update it; both have the shape of handlers for
 * YubiKeyDeviceEventArgs events. GetTargetYubiKey and RewriteYubiKey read the list, and every
 * access to it happens under _lock. Failures in RewriteYubiKey are logged and come back as null.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Yubico.YubiKey;

namespace DeviceSettingsTool.Device {
    /// <summary>
    /// 接続中のYubiKeyの管理と不揮発性情報の再書き込み
    /// </summary>
    public class YubiKeyController {
        // ロガー
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // 差込・引抜イベントのスレッドと再書き込みのスレッドから使うため、ロックして扱う
        private readonly List<IYubiKeyDevice> _yubiKeys;
        private readonly object _lock = new object();

        /// <summary>
        /// 初期化(起動時に接続済みのYubiKeyを取得する)
        /// </summary>
        public YubiKeyController() {
            _yubiKeys = YubiKeyDevice.FindAll().ToList();
        }

        /// <summary>
        /// YubiKeyの差込
        /// </summary>
        public void ArriveYubiKey(object sender, YubiKeyDeviceEventArgs e) {
            lock (_lock) {
                _yubiKeys.Add(e.Device);
            }
        }

        /// <summary>
        /// YubiKeyの引抜
        /// </summary>
        public void RemoveYubiKey(object sender, YubiKeyDeviceEventArgs e) {
            lock (_lock) {
                // Remove matches by the device's Equals. A device that is not in the list leaves
                // the list unchanged.
                _yubiKeys.Remove(e.Device);
            }
        }

        /// <summary>
        /// 接続数と、1本だけ接続されている場合はそのYubiKeyの情報を取得する
        /// </summary>
        public Tuple<Model.YubiKeyData, int> GetTargetYubiKey() {
            lock (_lock) {
                // With 0 keys, or 2 or more, the data is null, so the count is what lets the
                // caller tell "no key" from "several keys".
                var yubiKeyData = _yubiKeys.Count == 1 ? ToYubiKeyData(_yubiKeys[0]) : null;
                return Tuple.Create(yubiKeyData, _yubiKeys.Count);
            }
        }

        /// <summary>
        /// 1本だけ接続されているYubiKeyに現在の機器設定を再書き込みする(失敗時はnull)
        /// </summary>
        public Model.YubiKeyData RewriteYubiKey() {
            try {
                IYubiKeyDevice yubiKey;
                lock (_lock) {
                    if (_yubiKeys.Count != 1) {
                        // The count check and the choice of the key share one lock, so the key
                        // taken is the one that was counted. With 2 keys the message is "2
                        // YubiKeys are attached.", which the catch below logs before returning
                        // null.
                        throw new InvalidOperationException(_yubiKeys.Count + " YubiKeys are attached.");
                    }
                    yubiKey = _yubiKeys[0];
                }
                // YubiKeyを再起動しない設定だけを書き込む(再起動すると引抜・差込が発生するため)
                yubiKey.SetChallengeResponseTimeout(yubiKey.ChallengeResponseTimeout);
                yubiKey.SetAutoEjectTimeout(yubiKey.AutoEjectTimeout);
                yubiKey.SetDeviceFlags(yubiKey.DeviceFlags);
                // The returned data is read from the key after the writes, and the caller uses it
                // for display and the CSV log.
                return ToYubiKeyData(yubiKey);
            } catch (Exception ex) {
                _logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// 画面表示とCSVログ用の情報に変換する
        /// </summary>
        private static Model.YubiKeyData ToYubiKeyData(IYubiKeyDevice yubiKey) {
            return new Model.YubiKeyData {
                SerialNumber = yubiKey.SerialNumber,
                YubiKeyName = "YubiKey " + yubiKey.FormFactor,
                FirmwareVersion = yubiKey.FirmwareVersion.ToString()
            };
        }
    }
}
