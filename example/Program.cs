// 例: 呼び出し側(中継サーバー・エージェント)の代わりに、標準入力のJsonリクエストを
// 第1引数のクラスのGetObjectでチェックし、GetJsonStringで正規化した内容を出力する
using System;
using System.Runtime.Serialization;
using lorrevia.com.Bridge.Json;
using lorrevia.com.DTS.Json;

// Maps the first argument to a function that takes the raw JSON text. An absent or unknown name
// gives null. Only JsonDataset_Update needs more than the JSON: its lambda reads the optional
// second argument as an int and casts it to StorageTypeCode, or passes null when there is none.
Func<string, JsonBase> getObject = (args.Length > 0 ? args[0] : null) switch
{
    "JsonDataset_Insert" => JsonDataset_Insert.GetObject,
    // 第2引数はデータセットのStorageType番号(省略時は標準データセット)
    "JsonDataset_Update" => inJsonString => JsonDataset_Update.GetObject(args.Length > 1 ? (StorageTypeCode)int.Parse(args[1]) : null, inJsonString),
    "JsonUpload_Start" => JsonUpload_Start.GetObject,
    "JsonUpload_Restart" => JsonUpload_Restart.GetObject,
    "JsonUpload_HeartBeat" => JsonUpload_HeartBeat.GetObject,
    "JsonUpload_AgentAction" => JsonUpload_AgentAction.GetObject,
    "JsonUpload_CenterAction" => JsonUpload_CenterAction.GetObject,
    "JsonDownload_Start" => JsonDownload_Start.GetObject,
    "JsonDownload_Restart" => JsonDownload_Restart.GetObject,
    "JsonDownload_HeartBeat" => JsonDownload_HeartBeat.GetObject,
    "JsonDownload_AgentAction" => JsonDownload_AgentAction.GetObject,
    "JsonDownload_CenterAction" => JsonDownload_CenterAction.GetObject,
    "JsonExtension_Update" => JsonExtension_Update.GetObject,
    "JsonLinkUser_Insert" => JsonLinkUser_Insert.GetObject,
    _ => null
};
// Exit code 2 marks a usage problem. This keeps it apart from a failed message check, which
// returns 1.
if (getObject == null)
{
    Console.Error.WriteLine(args.Length > 0 ? "Unknown class: " + args[0] : "Usage: dotnet run --project example -- <request class> [StorageType] < message.json");
    return 2;
}

try
{
    // All of standard input is read as one message. GetObject checks it first, and GetJsonString
    // then writes the normalised object back out. For example, trimmed codes and upper-cased GUIDs
    // appear in the output.
    Console.WriteLine(getObject(Console.In.ReadToEnd()).GetJsonString());
    return 0;
}
catch (Exception e) when (e is JsonCheckException || e is SerializationException)
{
    // Only these two exception types become a message and exit code 1. The filter lets any other
    // exception propagate.
    Console.Error.WriteLine(e.Message);
    return 1;
}
