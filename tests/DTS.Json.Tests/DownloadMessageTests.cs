/*
 * Covers the download-side messages. Agent requests are parsed and normalised through GetObject,
 * result types are round-tripped through their own JSON, and record lists carry times as time
 * numbers.
 */
using System;
using System.Runtime.Serialization;
using lorrevia.com.Bridge.Common;
using lorrevia.com.DTS.Json;
using static DTS.Json.Tests.TestJson;

namespace DTS.Json.Tests;

/// <summary>
/// The download requests, their replies, records and usage totals.
/// </summary>
public class DownloadMessageTests
{
    /// <summary>
    /// Shared storage access members for the result tests. Dropping some of them shows which are
    /// required.
    /// </summary>
    const string Access = "'StorageAccessType':100,'StorageCredential':'cred','S3BucketName':'b','KeyFileString':'k','AllowPipelineDownload':true";

    [Theory]
    [InlineData(900)]
    [InlineData(910)]
    public void Start_BrowserKinds_BlankTheHost(int inAgentType)
    {
        // For agent types 900 and 910, the given HostID and HostName are replaced by empty strings
        // without being checked ('x' is not a GUID).
        var start = JsonDownload_Start.GetObject(Quote("{'UploadID':'" + LowerGuid + "','DownloadAgentType':" + inAgentType + ",'HostID':'x','HostName':'y'}"));
        Assert.Equal((UpperGuid, "", ""), (start.UploadID, start.HostID, start.HostName));
    }

    [Fact]
    public void Start_OtherKindsNeedAHost_ResultReadsBack()
    {
        // Type 200 (WindowsService) keeps the host, with the GUID upper-cased.
        var start = JsonDownload_Start.GetObject(Quote("{'UploadID':'" + LowerGuid + "','DownloadAgentType':200,'HostID':'" + LowerGuid + "','HostName':'pc1'}"));
        Assert.Equal((DownloadAgentTypeCode.WindowsService, UpperGuid, "pc1"), (start.DownloadAgentType, start.HostID, start.HostName));
        Assert.Equal("Invalid HostName(Empty)", Outcome(() => { JsonDownload_Start.GetObject(Quote("{'UploadID':'" + LowerGuid + "','DownloadAgentType':100,'HostID':'" + LowerGuid + "'}")); }));
        Assert.Equal("Invalid HostID", Outcome(() => { JsonDownload_Start.GetObject(Quote("{'UploadID':'" + LowerGuid + "','DownloadAgentType':100,'HostID':'x','HostName':'pc1'}")); }));
        // 901 is not an accepted DownloadAgentType.
        Assert.Equal("Invalid DownloadAgentType", Outcome(() => { JsonDownload_Start.GetObject(Quote("{'UploadID':'" + LowerGuid + "','DownloadAgentType':901}")); }));

        var result = JsonDownload_Start_Result.GetObject(Quote("{'DownloadID':'" + UpperGuid + "'," + Access + "}"));
        // The result is parsed again from its own output, so every member must survive a round
        // trip.
        result = JsonDownload_Start_Result.GetObject(result.GetJsonString());
        Assert.Equal((UpperGuid, "k", "cred", "b"), (result.DownloadID, result.KeyFileString, result.StorageCredential, result.S3BucketName));
        Assert.True(result.AllowPipelineDownload);
        // Without DownloadID, the serializer refuses the result.
        Assert.Throws<SerializationException>(() => JsonDownload_Start_Result.GetObject(Quote("{" + Access + "}")));
    }

    [Fact]
    public void Restart_ChecksTheHost_ResultReadsBack()
    {
        var restart = JsonDownload_Restart.GetObject(Quote("{'HostID':'" + LowerGuid + "','HostName':'pc1'}"));
        // The exact string shows the output has only these two members in this order, with the
        // GUID upper-cased.
        Assert.Equal(Quote("{'HostID':'" + UpperGuid + "','HostName':'pc1'}"), restart.GetJsonString());
        Assert.Equal("Invalid HostName(Invalid Char)", Outcome(() => { JsonDownload_Restart.GetObject(Quote("{'HostID':'" + LowerGuid + "','HostName':'pc\\u0001'}")); }));

        var result = JsonDownload_Restart_Result.GetObject(JsonDownload_Restart_Result.GetObject(Quote("{" + Access + "}")).GetJsonString());
        Assert.Equal(("k", "b"), (result.KeyFileString, result.S3BucketName));
        Assert.True(result.AllowPipelineDownload);
        // This body lacks S3BucketName and AllowPipelineDownload, and is refused.
        Assert.Throws<SerializationException>(() => JsonDownload_Restart_Result.GetObject(Quote("{'StorageAccessType':100,'StorageCredential':'c','KeyFileString':'k'}")));
    }

    [Fact]
    public void HeartBeat_ChecksProgress_ResultReadsBack()
    {
        // Progress 0 is accepted and -1 is refused. HostID is required by the serializer.
        Assert.Equal(0, JsonDownload_HeartBeat.GetObject(Quote("{'HostID':'" + LowerGuid + "','Progress':0}")).Progress);
        Assert.Equal("Invalid Progress", Outcome(() => { JsonDownload_HeartBeat.GetObject(Quote("{'HostID':'" + LowerGuid + "','Progress':-1}")); }));
        Assert.Throws<SerializationException>(() => JsonDownload_HeartBeat.GetObject(Quote("{'Progress':1}")));

        var result = new JsonDownload_HeartBeat_Result { DownloadStatus = DownloadStatusCode.WaitingRetry };
        Assert.Equal(DownloadStatusCode.WaitingRetry, JsonDownload_HeartBeat_Result.GetObject(result.GetJsonString()).DownloadStatus);
    }

    [Fact]
    public void AgentAction_CheckedOnReading_CommentsShrunkOnWriting()
    {
        var action = JsonDownload_AgentAction.GetObject(Quote("{'Action':300,'HostID':'" + LowerGuid + "','Comments':' seen '}"));
        Assert.Equal((DownloadAgentActionCode.AcceptCancel, UpperGuid, "seen"), (action.Action, action.HostID, action.Comments));
        Assert.Equal("Invalid Comments (InvalidChar)", Outcome(() => { JsonDownload_AgentAction.GetObject(Quote("{'Action':100,'HostID':'" + LowerGuid + "','Comments':'a\\u0000b'}")); }));
        Assert.Equal("Invalid Action", Outcome(() => { JsonDownload_AgentAction.GetObject(Quote("{'Action':400,'HostID':'" + LowerGuid + "'}")); }));

        // On writing, the comments are trimmed and cut to 1000 characters. The 1001 'y's plus a
        // space therefore read back as exactly 1000, within the reading limit.
        var written = new JsonDownload_AgentAction { Action = DownloadAgentActionCode.Complete, HostID = UpperGuid, Comments = new string('y', 1001) + " " };
        Assert.Equal(new string('y', 1000), JsonDownload_AgentAction.GetObject(written.GetJsonString()).Comments);
    }

    [Fact]
    public void CenterAction_CheckedOnReading_CommentsShrunkOnWriting()
    {
        var action = JsonDownload_CenterAction.GetObject(Quote("{'Action':1010,'Comments':' done '}"));
        Assert.Equal((DownloadCenterActionCode.SetCancel, "done"), (action.Action, action.Comments));
        // For this message the comments are reported as AgentComments.
        Assert.Equal("Invalid AgentComments (TooLong)", Outcome(() => { JsonDownload_CenterAction.GetObject(Quote("{'Action':1100,'Comments':'" + new string('z', 1001) + "'}")); }));
        Assert.Equal("Invalid Action", Outcome(() => { JsonDownload_CenterAction.GetObject(Quote("{'Action':1200}")); }));

        // Whitespace-only comments shrink to null and are left out. 1000 is RequestCancel.
        Assert.Equal(Quote("{'Action':1000}"), new JsonDownload_CenterAction { Action = DownloadCenterActionCode.RequestCancel, Comments = "  " }.GetJsonString());
    }

    [Fact]
    public void DownloadRecords_ListsAndUseInfo_ReadBack()
    {
        var time = new UTCDateTime(new DateTime(2026, 12, 14, 3, 36, 32));
        var download = new JsonDownload
        {
            DownloadID = UpperGuid, DatasetID = UpperGuid, UploadID = UpperGuid, DownloadAgentType = DownloadAgentTypeCode.Browser,
            UserCD = "u1", UserName = "User", DownloadStatus = DownloadStatusCode.Downloading, DownloadProgress = 5000,
            DownloadStartTime_UTCDateTime = time, DownloadBeatTime_UTCDateTime = time
        };
        // hasNext was never set and reads back false.
        var downloads = JsonDownloads.GetObject(new JsonDownloads { Downloads = new[] { download } }.GetJsonString());
        Assert.False(downloads.hasNext);
        var read = Assert.Single(downloads.Downloads);
        // Both times are written as the time number 20261214033632. Unset times and HostID read
        // back as null.
        Assert.Equal((20261214033632, 20261214033632L, 5000), (read.DownloadStartTime, read.DownloadBeatTime, read.DownloadProgress));
        Assert.Equal(time.DateTime, read.DownloadBeatTime_UTCDateTime.DateTime);
        Assert.Null(read.DownloadEndTime_UTCDateTime);
        Assert.Null(read.DownloadTimeoutOccurredTime_UTCDateTime);
        Assert.Null(read.HostID);
        // A record with only DownloadID is refused for its missing required members.
        Assert.Throws<SerializationException>(() => JsonDownloads.GetObject(Quote("{'Downloads':[{'DownloadID':'x'}],'hasNext':false}")));

        var info = JsonDownload_UseInfo.GetObject(new JsonDownload_UseInfo { DownloadCount = 3, DownloadSize = 5_000_000_000 }.GetJsonString());
        // The unset host count reads back 0. 5,000,000,000 exceeds int range and survives as a
        // long.
        Assert.Equal((0, 3, 5_000_000_000L), (info.DownloadHostCount, info.DownloadCount, info.DownloadSize));
    }
}
