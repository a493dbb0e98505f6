// log4net は App.config の log4net セクションから設定を読み込む
[assembly: log4net.Config.XmlConfigurator(Watch = false)]
