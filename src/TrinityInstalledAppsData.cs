/*
 * Protobuf records for an app's url scheme, code and installed flag, which defaults to false, plus
 * a list of them.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class TrinityInstalledApp {
	[ProtoMember(1)]
	public string urlScheme;
	
	[ProtoMember(2)]
	public string appCode;

	[ProtoMember(3)]
	public bool isInstalled = false;
}

[ProtoContract]
public class TrinityInstalledAppList {
	[ProtoMember(1)]
	public List<TrinityInstalledApp> installedApps;
}
