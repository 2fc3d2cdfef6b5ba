/*
 * Tests how upload-side messages read, write and fail. It covers the start request with its
 * KeyFile and piece length, the access replies with their storage fields, restart, heartbeat,
 * agent and center actions, the upload records and the usage totals. Most tests build
 * single-quoted JSON, convert it with Quote and read it through GetObject. They then assert values
 * after IDs are upper-cased, text is trimmed or shortened and time numbers are mapped to their
 * UTCDateTime views. Some tests also write the message back and read it again. Failures are
 * asserted as JsonCheckException messages through Outcome, or as a SerializationException when a
 * required field is missing.
 */
using System;
using System.Runtime.Serialization;
using lorrevia.com.Bridge.Common;
using lorrevia.com.DTS.Json;
using static DTS.Json.Tests.TestJson;

namespace DTS.Json.Tests;

/// <summary>
/// The upload requests, their replies, records and usage totals.
/// </summary>
public class UploadMessageTests
{
    /// <summary>
    /// The compact KeyFile JSON that a start request's KeyFileString returns to after a write and a
    /// read.
    /// </summary>
    const string KeyFileText = "{\"KeyHead\":{\"PieceLength\":1048576}}";

    /// <summary>
    /// Builds a start request with every required field filled and lower-case IDs. inFields is
    /// inserted before the closing brace, so it must begin with a comma.
    /// </summary>
    static string Start(string inFields) => Quote("{'DatasetID':'" + LowerGuid + "','UploadAgentType':200,'HostID':'" + LowerGuid
        + "','HostName':'host1','FileID':'" + LowerGuid + "','FileLength':10,'FolderPath':'/data','FileName':'a.txt','UploadPosition':0,"
        + "'UploadLength':10,'FileCreateTime':20261214033632,'FileUpdateTime':20261214033700" + inFields + "}");

    [Fact]
    public void Start_IsCheckedAndNormalised_KeyFileRebuiltAndWrittenBack()
    {
        // The KeyFileString is padded with spaces, and its inner quotes are written as \' so that
        // Quote turns them into escaped quotes inside the JSON string.
        var start = JsonUpload_Start.GetObject(Start(",'UploadID':'" + LowerGuid + "','PieceLength':1048576,"
            + "'KeyFileString':' { \\'KeyHead\\' : { \\'PieceLength\\' : 1048576 } } '"));
        // Every ID given in lower case is upper-cased on reading.
        Assert.Equal(new[] { UpperGuid, UpperGuid, UpperGuid, UpperGuid }, new[] { start.DatasetID, start.UploadID, start.HostID, start.FileID });
        Assert.Equal(UploadAgentTypeCode.WindowsService, start.UploadAgentType);
        // KeyFile is parsed from KeyFileString while the message is read.
        Assert.Equal(1048576, start.KeyFile.KeyHead.PieceLength);
        // The time number is read as yyyyMMddHHmmss digits, so 20261214033700 becomes hour 3,
        // minute 37, second 0.
        Assert.Equal(new DateTime(2026, 12, 14, 3, 37, 0), start.FileUpdateTime_UTCDateTime.DateTime);

        // With KeyFileString cleared, the write and read still produce the compact KeyFileText
        // taken from the parsed KeyFile, not the padded text.
        start.KeyFileString = null;
        var again = JsonUpload_Start.GetObject(start.GetJsonString());
        Assert.Equal(KeyFileText, again.KeyFileString);
        // UploadID may be left out of a start request and then reads as null.
        Assert.Null(JsonUpload_Start.GetObject(Start(",'PieceLength':1048576,'KeyFileString':'" + KeyFileText.Replace("\"", "\\'") + "'")).UploadID);
    }

    /// <summary>
    /// 1048576 bytes is one MB. The piece length must be a whole number of MB and must equal the
    /// KeyFile's own PieceLength. A negative value gets the plain message even though it is a
    /// multiple of a MB.
    /// </summary>
    [Theory]
    [InlineData(1048576, 1048576, null)]
    [InlineData(2097152, 2097152, null)]
    [InlineData(1048575, 1048575, "Invalid PieceLength (must be in MB)")]
    [InlineData(2097152, 1048576, "Invalid PieceLength (KeyFile Unmatch)")]
    [InlineData(-1048576, 1048576, "Invalid PieceLength")]
    public void Start_PieceLength_InWholeMBAndEqualToTheKeyFiles(int inPieceLength, int inKeyFilePieceLength, string inMessage) =>
        Assert.Equal(inMessage, Outcome(() => { JsonUpload_Start.GetObject(Start(",'PieceLength':" + inPieceLength
            + ",'KeyFileString':'{\\'KeyHead\\':{\\'PieceLength\\':" + inKeyFilePieceLength + "}}'")); }));

    [Fact]
    public void AccessReplies_ReadBackWithKeyFileStringAndS3Fields()
    {
        // StorageAccessType 100 is AmazonS3, and these fields are shared by all the access replies
        // below.
        const string access = "'StorageAccessType':100,'StorageCredential':'cred','S3ServerSideEncoding':true,'S3RegionSystemName':'ap-northeast-1','S3BucketName':'b'";
        var info = JsonUpload_AccessInfo.GetObject(Quote("{" + access + ",'KeyFileString':'" + KeyFileText.Replace("\"", "\\'") + "'}"));
        // Written and read a second time to show that the values survive a write as well as a
        // read.
        info = JsonUpload_AccessInfo.GetObject(info.GetJsonString());
        Assert.Equal((KeyFileText, "cred", "ap-northeast-1", "b"), (info.KeyFileString, info.StorageCredential, info.S3RegionSystemName, info.S3BucketName));
        Assert.True(info.S3ServerSideEncoding);
        Assert.Equal(StorageAccessTypeCode.AmazonS3, info.StorageAccessType);

        var restart = JsonUpload_Restart_Result.GetObject(Quote("{" + access + ",'KeyFileString':'k'}"));
        restart = JsonUpload_Restart_Result.GetObject(restart.GetJsonString());
        Assert.Equal(("k", "b"), (restart.KeyFileString, restart.S3BucketName));

        // The start reply carries an UploadID instead of a KeyFileString.
        var start = JsonUpload_Start_Result.GetObject(Quote("{" + access + ",'UploadID':'" + UpperGuid + "'}"));
        start = JsonUpload_Start_Result.GetObject(start.GetJsonString());
        Assert.Equal((UpperGuid, "cred", "ap-northeast-1"), (start.UploadID, start.StorageCredential, start.S3RegionSystemName));

        // The S3 bucket and the credential may each be left out, but StorageAccessType may not.
        Assert.Null(JsonAccessInfo.GetObject(Quote("{'StorageAccessType':100,'StorageCredential':'c'}")).S3BucketName);
        Assert.Null(JsonAccessInfo.GetObject(new JsonAccessInfo { StorageAccessType = StorageAccessTypeCode.AmazonS3 }.GetJsonString()).StorageCredential);
        Assert.Throws<SerializationException>(() => JsonAccessInfo.GetObject(Quote("{'StorageCredential':'c'}")));
        // The restart reply and the access info both fail without a KeyFileString.
        Assert.Throws<SerializationException>(() => JsonUpload_Restart_Result.GetObject(Quote("{" + access + "}")));
        Assert.Throws<SerializationException>(() => JsonUpload_AccessInfo.GetObject(Quote("{" + access + "}")));
    }

    [Fact]
    public void Restart_UpperCasesHostID_KeepsHostName()
    {
        // The HostID is upper-cased, but the HostName keeps its surrounding spaces.
        var restart = JsonUpload_Restart.GetObject(Quote("{'HostID':'" + LowerGuid + "','HostName':' Host 1 '}"));
        Assert.Equal((UpperGuid, " Host 1 "), (restart.HostID, restart.HostName));
        // The written JSON holds just the two fields in this order, with the upper-cased ID.
        Assert.Equal(Quote("{'HostID':'" + UpperGuid + "','HostName':' Host 1 '}"), restart.GetJsonString());
        Assert.Equal("Invalid HostName(Empty)", Outcome(() => JsonUpload_Restart.GetObject(Quote("{'HostID':'" + LowerGuid + "','HostName':''}"))));
    }

    [Fact]
    public void HeartBeat_ChecksHostAndProgress_ResultReadsBack()
    {
        var beat = JsonUpload_HeartBeat.GetObject(Quote("{'HostID':'" + LowerGuid + "','Progress':10000}"));
        Assert.Equal((UpperGuid, 10000), (beat.HostID, beat.Progress));
        // Progress may be left out of a heartbeat.
        Assert.Null(JsonUpload_HeartBeat.GetObject(Quote("{'HostID':'" + LowerGuid + "'}")).Progress);
        // HostID must be a 32-digit hex ID, so "host1" fails.
        Assert.Equal("Invalid HostID", Outcome(() => JsonUpload_HeartBeat.GetObject(Quote("{'HostID':'host1'}"))));
        Assert.Equal("Invalid Progress", Outcome(() => JsonUpload_HeartBeat.GetObject(Quote("{'HostID':'" + LowerGuid + "','Progress':10001}"))));

        // The reply carries the current upload status back to the agent, as Canceling does here.
        var result = new JsonUpload_HeartBeat_Result { UploadStatus = UploadStatusCode.Canceling };
        Assert.Equal(UploadStatusCode.Canceling, JsonUpload_HeartBeat_Result.GetObject(result.GetJsonString()).UploadStatus);
    }

    [Fact]
    public void AgentAction_CheckedOnReading_CommentsShrunkOnWriting()
    {
        // Action 200 is Abort, and Comments is trimmed on reading.
        var action = JsonUpload_AgentAction.GetObject(Quote("{'Action':200,'HostID':'" + LowerGuid + "','Comments':'  disk full  '}"));
        Assert.Equal((UploadAgentActionCode.Abort, UpperGuid, "disk full"), (action.Action, action.HostID, action.Comments));
        Assert.Equal("Invalid Action", Outcome(() => JsonUpload_AgentAction.GetObject(Quote("{'Action':0,'HostID':'" + LowerGuid + "'}"))));
        // 1001 characters fails while reading, and the limit is checked without trimming first.
        Assert.Equal("Invalid Comments (TooLong)", Outcome(() => JsonUpload_AgentAction.GetObject(Quote("{'Action':100,'HostID':'" + LowerGuid
            + "','Comments':'" + new string('x', 1001) + "'}"))));

        // On writing, the leading spaces are trimmed and the text is cut to 1000 characters, so
        // the 1005 x's come back as 1000.
        var written = new JsonUpload_AgentAction { Action = UploadAgentActionCode.Complete, HostID = UpperGuid, Comments = "  " + new string('x', 1005) };
        Assert.Equal(new string('x', 1000), JsonUpload_AgentAction.GetObject(written.GetJsonString()).Comments);
        // Comments made only of whitespace are left out of the written JSON altogether.
        Assert.DoesNotContain("Comments", new JsonUpload_AgentAction { HostID = UpperGuid, Comments = " \r\n " }.GetJsonString());
    }

    [Fact]
    public void CenterAction_AnonymousAndRemoveOrder_MinusOneIsMaxDateTime()
    {
        // TimeNumber(1) is one day ahead, so the expiry time passes the check that it is not in
        // the past.
        long future = TimeNumber(1);
        var allow = JsonUpload_CenterAction.GetObject(Quote("{'Action':1400,'AnonymousDownloadExpireTime':" + future
            + ",'AnonymousDownloadPassword':'password1','Comments':' ok '}"));
        // Action 1400 is AllowAnonymous. The password is kept as given, while the comments are
        // trimmed.
        Assert.Equal((UploadCenterActionCode.AllowAnonymous, "password1", "ok"), (allow.Action, allow.AnonymousDownloadPassword, allow.Comments));
        Assert.Equal(future, allow.AnonymousDownloadExpireTime);

        // -1 stands for no set time and reads through the view as UTCDateTime.MaxDateTime.
        var remove = JsonUpload_CenterAction.GetObject(Quote("{'Action':1200,'DataRemoveOrderTime':-1}"));
        Assert.Equal(UTCDateTime.MaxDateTime.DateTime, remove.DataRemoveOrderTime_UTCDateTime.DateTime);
        // Setting the view writes the number as yyyyMMddHHmmss digits.
        remove.DataRemoveOrderTime_UTCDateTime = new UTCDateTime(new DateTime(2027, 1, 2, 3, 4, 5));
        Assert.Equal(20270102030405, remove.DataRemoveOrderTime);
        // Setting the view to MaxDateTime writes -1 again, so the JSON matches the original
        // request.
        remove.DataRemoveOrderTime_UTCDateTime = UTCDateTime.MaxDateTime;
        Assert.Equal(Quote("{'Action':1200,'DataRemoveOrderTime':-1}"), remove.GetJsonString());
        remove.DataRemoveOrderTime_UTCDateTime = null;
        Assert.Null(remove.DataRemoveOrderTime_UTCDateTime);
    }

    /// <summary>
    /// Action 1400 needs both an expiry time and a password, and 1410 must have neither. 1200 may
    /// carry a future remove time or none, while 1000 may not carry one. Past times and numbers
    /// that are not valid times, such as month 13, are rejected.
    /// </summary>
    [Theory]
    [InlineData("'Action':1400,'AnonymousDownloadPassword':'password1'", "Not Specified AnonymousDownloadExpireTime")]
    [InlineData("'Action':1400,'AnonymousDownloadExpireTime':FUTURE", "Not Specified AnonymousDownloadPassword")]
    [InlineData("'Action':1410,'AnonymousDownloadExpireTime':FUTURE", "Specified AnonymousDownloadExpireTime")]
    [InlineData("'Action':1410,'AnonymousDownloadPassword':'password1'", "Specified AnonymousDownloadPassword")]
    [InlineData("'Action':1400,'AnonymousDownloadExpireTime':PAST,'AnonymousDownloadPassword':'password1'", "Invalid AnonymousDownloadExpireTime(is past)")]
    [InlineData("'Action':1400,'AnonymousDownloadExpireTime':20261332000000,'AnonymousDownloadPassword':'password1'", "Invalid AnonymousDownloadExpireTime")]
    [InlineData("'Action':1000,'DataRemoveOrderTime':-1", "Specified DataRemoveOrderTime")]
    [InlineData("'Action':1200,'DataRemoveOrderTime':PAST", "Invalid DataRemoveOrderTime(is past)")]
    [InlineData("'Action':1200,'DataRemoveOrderTime':20261332000000", "Invalid DataRemoveOrderTime")]
    [InlineData("'Action':1200,'DataRemoveOrderTime':FUTURE", null)]
    [InlineData("'Action':1200", null)]
    [InlineData("'Action':1500", "Invalid Action")]
    public void CenterAction_Rules(string inFields, string inMessage) =>
        Assert.Equal(inMessage, Outcome(() => { JsonUpload_CenterAction.GetObject(Quote("{" + inFields
            .Replace("FUTURE", TimeNumber(1).ToString()).Replace("PAST", TimeNumber(-1).ToString()) + "}")); }));

    /// <summary>
    /// A full record round-trips through a list, and each time field can be read as a number or
    /// through its UTCDateTime view.
    /// </summary>
    [Fact]
    public void UploadRecords_ReadBack_WithTheirTimeViews()
    {
        var time = new UTCDateTime(new DateTime(2026, 12, 14, 3, 36, 32, DateTimeKind.Utc));
        var upload = new JsonUpload
        {
            DatasetID = UpperGuid, UploadID = UpperGuid, HostID = UpperGuid, HostName = "host1", FileID = UpperGuid, FileLength = 5_000_000_000,
            FolderPath = "/data", FileName = "a.txt", UserCD = "u1", UserName = "User", UploadStatus = UploadStatusCode.Complete,
            RemoveRequest = RemoveRequestCode.WaitExpire, StorageAccessType = StorageAccessTypeCode.AmazonS3, S3BucketName = "b",
            FileCreateTime_UTCDateTime = time, FileUpdateTime_UTCDateTime = time, UploadStartTime_UTCDateTime = time, UploadEndTime_UTCDateTime = time
        };
        var uploads = JsonUploads.GetObject(new JsonUploads { Uploads = new[] { upload }, hasNext = true }.GetJsonString());
        Assert.True(uploads.hasNext);
        var read = Assert.Single(uploads.Uploads);
        Assert.Equal(20261214033632, read.FileCreateTime);
        Assert.Equal(20261214033632, read.UploadEndTime);
        Assert.Equal(time.DateTime, read.UploadStartTime_UTCDateTime.DateTime);
        Assert.Equal(time.DateTime, read.UploadEndTime_UTCDateTime.DateTime);
        // Times never set read back as null views.
        Assert.Null(read.UploadBeatTime_UTCDateTime);
        Assert.Null(read.DataRemoveOrderTime_UTCDateTime);
        Assert.Equal((5_000_000_000L, RemoveRequestCode.WaitExpire, "b"), (read.FileLength, read.RemoveRequest, read.S3BucketName));
        // With HostID and HostName cleared, the record still writes and reads, and HostName comes
        // back null.
        read.HostID = read.HostName = null;
        Assert.Null(JsonUpload.GetObject(read.GetJsonString()).HostName);
        // Uploads is required, so hasNext alone fails.
        Assert.Throws<SerializationException>(() => JsonUploads.GetObject(Quote("{'hasNext':false}")));
    }

    [Fact]
    public void UseInfo_ReadsBack_ZeroCountsIncluded()
    {
        // Counts left at 0 are still written, so they read back as 0 and not as missing.
        var info = JsonUpload_UseInfo.GetObject(new JsonUpload_UseInfo { UploadSize = 5_000_000_000 }.GetJsonString());
        Assert.Equal((0, 0, 5_000_000_000L), (info.UploadHostCount, info.UploadCount, info.UploadSize));
        // UploadSize is required, so a message with only the counts fails.
        Assert.Throws<SerializationException>(() => JsonUpload_UseInfo.GetObject(Quote("{'UploadHostCount':1,'UploadCount':1}")));
    }
}
