// テスト用のYubiKeyの代替: ここのマシンにはYubiKeyが接続されていないため、テストが YubiKeyController を
// 動かすのに使う(プログラム本体は使わない)。IYubiKeyDevice は SDK の外から実装できない internal な
// メンバーを含むため、SDK が internal を公開している Castle DynamicProxy で実装する。
// 書き込まれた設定を保持し、YubiKeyController が呼ばないメンバーは NotSupportedException を投げる。
using Castle.DynamicProxy;
using System;
using System.Collections.Generic;
using Yubico.YubiKey;

namespace DeviceSettingsTool.Stubs {
    /// <summary>
    /// 書き込まれた設定を保持するYubiKeyの代替
    /// </summary>
    public class StandInYubiKey : IInterceptor {
        private static readonly ProxyGenerator _generator = new ProxyGenerator();

        private readonly Dictionary<string, object> _values;

        /// <summary>
        /// シリアル番号、形状、ファームウェアバージョンと機器設定を持つYubiKeyを作る
        /// </summary>
        public StandInYubiKey(int? serialNumber, FormFactor formFactor, FirmwareVersion firmwareVersion,
                              byte challengeResponseTimeout, int autoEjectTimeout, DeviceFlags deviceFlags) {
            _values = new Dictionary<string, object> {
                ["SerialNumber"] = serialNumber,
                ["FormFactor"] = formFactor,
                ["FirmwareVersion"] = firmwareVersion,
                ["ChallengeResponseTimeout"] = challengeResponseTimeout,
                ["AutoEjectTimeout"] = autoEjectTimeout,
                ["DeviceFlags"] = deviceFlags
            };
            Device = _generator.CreateInterfaceProxyWithoutTarget<IYubiKeyDevice>(this);
        }

        /// <summary>
        /// SDK の差込・引抜イベントが渡すYubiKey
        /// </summary>
        public IYubiKeyDevice Device { get; }

        /// <summary>
        /// 書き込まれた設定("名前=値")の記録
        /// </summary>
        public List<string> Written { get; } = new List<string>();

        /// <summary>
        /// The setters here only change the stored value and record it. On a real SDK device they
        /// send the setting to the key itself.
        /// </summary>
        public void Intercept(IInvocation invocation) {
            var name = invocation.Method.Name;
            if (name == "Equals") {
                invocation.ReturnValue = ReferenceEquals(Device, invocation.Arguments[0]);
            } else if (name == "SetChallengeResponseTimeout") {
                Write("ChallengeResponseTimeout", (byte)(int)invocation.Arguments[0]);
            } else if (name == "SetAutoEjectTimeout" || name == "SetDeviceFlags") {
                Write(name.Substring(3), invocation.Arguments[0]);
            } else if (name.StartsWith("get_") && _values.ContainsKey(name.Substring(4))) {
                invocation.ReturnValue = _values[name.Substring(4)];
            } else {
                throw new NotSupportedException(name);
            }
        }

        private void Write(string name, object value) {
            _values[name] = value;
            Written.Add(name + "=" + value);
        }
    }
}
