/*
 * Drives each rule class through the matching JsonCommon check. Outcome is compared either with
 * the value the check returns or with the error message it produces. On success that value is the
 * normalised value, or null for checks such as CheckHostName and CheckTimeNumber. Some tests also
 * call a Code_* Check or a JsonBase time-number helper directly, where the result code or the raw
 * boolean is needed.
 */
using System;
using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Json;
using lorrevia.com.DTS.Common;
using lorrevia.com.DTS.Json;
using static DTS.Json.Tests.TestJson;

namespace DTS.Json.Tests;

/// <summary>
/// The rules of the Bridge and DTS.Common classes, run through the JsonCommon check that calls
/// each one.
/// </summary>
public class BaseRulesTests
{
    /// <summary>
    /// The code is trimmed, limited to 32 characters, and restricted to ASCII letters, digits, '-'
    /// and '_', so 'é' fails. The message repeats the untrimmed input after the colon, so null
    /// shows nothing and "  " stays as two spaces.
    /// </summary>
    [Theory]
    [InlineData(" ds-01_A ", "ds-01_A")]
    [InlineData("abcdefghijklmnopqrstuvwxyz012345", "abcdefghijklmnopqrstuvwxyz012345")]
    [InlineData(null, "Invalid DatasetCD(Empty):")]
    [InlineData("  ", "Invalid DatasetCD(Empty):  ")]
    [InlineData("abcdefghijklmnopqrstuvwxyz0123456", "Invalid DatasetCD(TooLong):abcdefghijklmnopqrstuvwxyz0123456")]
    [InlineData("ds 01", "Invalid DatasetCD(InvalidChar):ds 01")]
    [InlineData("dsé", "Invalid DatasetCD(InvalidChar):dsé")]
    public void DatasetCD(string inValue, string inExpected) =>
        Assert.Equal(inExpected, Outcome(() => JsonCommon.CheckDatasetCD(inValue)));

    /// <summary>
    /// A name is rejected only when it is empty after trimming, too long, or contains a control
    /// character. Inner spaces and Japanese text pass.
    /// </summary>
    [Theory]
    [InlineData(" 売上 データ ", "売上 データ")]
    [InlineData(null, "Invalid DatasetName(Empty):")]
    [InlineData(" ", "Invalid DatasetName(Empty): ")]
    [InlineData("a\u0001b", "Invalid DatasetName(InvalidChar):a\u0001b")]
    public void DatasetName(string inValue, string inExpected) =>
        Assert.Equal(inExpected, Outcome(() => JsonCommon.CheckDatasetName(inValue)));

    [Fact]
    public void DatasetName_AtMost100Characters()
    {
        // Boundary check: 100 characters pass and 101 are TooLong.
        Assert.Equal(new string('n', 100), JsonCommon.CheckDatasetName(new string('n', 100)));
        Assert.StartsWith("Invalid DatasetName(TooLong):", Outcome(() => JsonCommon.CheckDatasetName(new string('n', 101))));
    }

    /// <summary>
    /// The password is not trimmed. Seven characters are TooShort and 33 are TooLong. A space is
    /// below '!' and Japanese characters are above '~', so both are InvalidChar. The message puts
    /// the code in parentheses after a space and omits the value.
    /// </summary>
    [Theory]
    [InlineData("pass!~09", "pass!~09")]
    [InlineData("abcdefghijklmnopqrstuvwxyz012345", "abcdefghijklmnopqrstuvwxyz012345")]
    [InlineData("pass!~0", "Invalid AnonymousDownloadPassword (TooShort)")]
    [InlineData("abcdefghijklmnopqrstuvwxyz0123456", "Invalid AnonymousDownloadPassword (TooLong)")]
    [InlineData(" password ", "Invalid AnonymousDownloadPassword (InvalidChar)")]
    [InlineData("パスワードですよね", "Invalid AnonymousDownloadPassword (InvalidChar)")]
    public void AnonymousDownloadPassword(string inValue, string inExpected)
    {
        Assert.Equal(inExpected, Outcome(() => JsonCommon.CheckAnonymousDownloadPassword(UploadCenterActionCode.AllowAnonymous, inValue)));
        // JsonCommon refuses a null password itself; the rule's own answer for it
        Assert.Equal(Code_AnonymousDownloadPassword.CheckResultCode.TooShort, Code_AnonymousDownloadPassword.Check(null, out _));
    }

    /// <summary>
    /// The region is trimmed and lower-cased, then must be exactly two letters, one or more
    /// hyphenated words, and a hyphen-number. "ap-northeast" lacks the number, "apn" has three
    /// letters, and "ap-1" has no word in between. Blank input normalises to "".
    /// </summary>
    [Theory]
    [InlineData(" AP-Northeast-1 ", Code_AWSRegionSystemName.CheckResultCode.OK, "ap-northeast-1")]
    [InlineData("us-gov-west-1", Code_AWSRegionSystemName.CheckResultCode.OK, "us-gov-west-1")]
    [InlineData(" ", Code_AWSRegionSystemName.CheckResultCode.Empty, "")]
    [InlineData("ap-northeast", Code_AWSRegionSystemName.CheckResultCode.InvalidFormat, "ap-northeast")]
    [InlineData("apn-northeast-1", Code_AWSRegionSystemName.CheckResultCode.InvalidFormat, "apn-northeast-1")]
    [InlineData("ap-1", Code_AWSRegionSystemName.CheckResultCode.InvalidFormat, "ap-1")]
    public void AWSRegionSystemName(string inValue, Code_AWSRegionSystemName.CheckResultCode inCode, string inNormalize)
    {
        // JsonCommon's message does not carry the code, so the code is read from the rule itself
        Assert.Equal(inCode, Code_AWSRegionSystemName.Check(inValue, out string normalize));
        Assert.Equal(inNormalize, normalize);
        // The JsonCommon message carries the raw input, not the normalised one.
        Assert.Equal(inCode == Code_AWSRegionSystemName.CheckResultCode.OK ? inNormalize : "Invalid S3RegionSystemName:" + inValue,
            Outcome(() => JsonCommon.CheckS3RegironSystemName(StorageTypeCode.AmazonS3_Users, inValue)));
    }

    /// <summary>
    /// "ab" fails on length before any character check. Upper case and '_' are not allowed
    /// characters. A leading '-', a trailing '.', ".." and a dotted-quad form pass the character
    /// check but fail the format check.
    /// </summary>
    [Theory]
    [InlineData(" my.bucket-1 ", "my.bucket-1")]
    [InlineData("abc", "abc")]
    [InlineData("ab", "Invalid S3BucketName(InvalidLength):ab")]
    [InlineData("My-bucket", "Invalid S3BucketName(InvalidChar):My-bucket")]
    [InlineData("my_bucket", "Invalid S3BucketName(InvalidChar):my_bucket")]
    [InlineData("-bucket", "Invalid S3BucketName(InvalidFormat):-bucket")]
    [InlineData("bucket.", "Invalid S3BucketName(InvalidFormat):bucket.")]
    [InlineData("my..bucket", "Invalid S3BucketName(InvalidFormat):my..bucket")]
    [InlineData("192.168.5.4", "Invalid S3BucketName(InvalidFormat):192.168.5.4")]
    public void S3BucketName(string inValue, string inExpected) =>
        Assert.Equal(inExpected, Outcome(() => JsonCommon.CheckS3BucketName(StorageTypeCode.AmazonS3_Users, inValue)));

    [Fact]
    public void S3BucketName_3To63Characters()
    {
        // Boundary check: 63 characters pass and 64 give InvalidLength.
        Assert.Equal(new string('b', 63), JsonCommon.CheckS3BucketName(StorageTypeCode.AmazonS3_Users, new string('b', 63)));
        Assert.StartsWith("Invalid S3BucketName(InvalidLength):", Outcome(() => JsonCommon.CheckS3BucketName(StorageTypeCode.AmazonS3_Users, new string('b', 64))));
    }

    /// <summary>
    /// CR, LF and tab survive inside the text and the ends are trimmed. BEL is rejected, and null
    /// comes back as null.
    /// </summary>
    [Theory]
    [InlineData("  line1\r\n\tline2  ", "line1\r\n\tline2")]
    [InlineData("a\u0007b", "Invalid Comments (InvalidChar)")]
    [InlineData(null, null)]
    public void DTSComments(string inValue, string inExpected) =>
        Assert.Equal(inExpected, Outcome(() => JsonCommon.CheckDTSComments("Comments", inValue)));

    [Fact]
    public void DTSComments_AtMost1000Characters()
    {
        // The length is checked after trimming, so 1000 characters wrapped in spaces still pass.
        Assert.Equal(new string('c', 1000), JsonCommon.CheckDTSComments("Comments", " " + new string('c', 1000) + " "));
        Assert.Equal("Invalid Comments (TooLong)", Outcome(() => JsonCommon.CheckDTSComments("Comments", new string('c', 1001))));
    }

    /// <summary>
    /// The LowerGuid value comes back as UpperGuid. 31 or 33 hex digits, the hyphenated form, the
    /// braced form and a non-hex 'g' are all refused with the same message.
    /// </summary>
    [Theory]
    [InlineData(LowerGuid, UpperGuid)]
    [InlineData("0123456789abcdef0123456789abcde", "Invalid HostID")]
    [InlineData("0123456789abcdef0123456789abcdef0", "Invalid HostID")]
    [InlineData("01234567-89ab-cdef-0123-456789abcdef", "Invalid HostID")]
    [InlineData("{0123456789abcdef0123456789abcde}", "Invalid HostID")]
    [InlineData("0123456789abcdef0123456789abcdeg", "Invalid HostID")]
    public void GUID(string inValue, string inExpected) =>
        Assert.Equal(inExpected, Outcome(() => JsonCommon.CheckGUID("HostID", inValue)));

    [Theory]
    [InlineData("host-01.example", null)]
    [InlineData("", "Invalid HostName(Empty)")]
    [InlineData(null, "Invalid HostName(Empty)")]
    [InlineData("host\u0001", "Invalid HostName(Invalid Char)")]
    [InlineData("host\u007f", "Invalid HostName(Invalid Char)")]
    public void HostName_ControlChars(string inValue, string inExpected) =>
        Assert.Equal(inExpected, Outcome(() => JsonCommon.CheckHostName(inValue)));

    /// <summary>
    /// A missing type defaults to Standard and 200 maps to Extension. 150 and 0 are not defined
    /// members, so they are refused.
    /// </summary>
    [Theory]
    [InlineData(null, "Standard")]
    [InlineData(200, "Extension")]
    [InlineData(150, "Invalid DatasetType:150")]
    [InlineData(0, "Invalid DatasetType:0")]
    public void EnumNumber_MustBeAMember(int? inValue, string inExpected) =>
        Assert.Equal(inExpected, Outcome(() => JsonCommon.CheckDatasetType((DatasetTypeCode?)inValue)));

    /// <summary>
    /// The invalid cases are month 13, hour 24, minute 60, second 60, 13 or 15 digits, 0 and -1.
    /// The leap day passes only in 2024.
    /// </summary>
    [Theory]
    [InlineData(20261214033632, true)]
    [InlineData(99991231235959, true)]
    [InlineData(20240229000000, true)]
    [InlineData(20250229000000, false)]
    [InlineData(0, false)]
    [InlineData(-1, false)]
    [InlineData(20261332000000, false)]
    [InlineData(20261214240000, false)]
    [InlineData(20261214036000, false)]
    [InlineData(20261214033660, false)]
    [InlineData(2026121403363, false)]
    [InlineData(202612140336320, false)]
    public void TimeNumber_MustBeARealTime(long inValue, bool inValid)
    {
        Assert.Equal(inValid, JsonBase.CheckTimeNumber(inValue));
        Assert.Equal(inValid ? null : "Invalid CreateTime", Outcome(() => JsonCommon.CheckTimeNumber("CreateTime", inValue)));
    }

    [Fact]
    public void TimeNumber_RoundTrip_DropsFractions()
    {
        // The 789 ms are dropped, and the Unspecified kind is taken as UTC.
        var time = new UTCDateTime(new DateTime(2026, 12, 14, 3, 36, 32, 789, DateTimeKind.Unspecified));
        Assert.Equal(20261214033632, JsonBase.GetTimeNumber(time));
        var back = JsonBase.GetUTCDateTime(20261214033632);
        Assert.Equal(new DateTime(2026, 12, 14, 3, 36, 32), back.DateTime);
        Assert.Equal(DateTimeKind.Utc, back.DateTime.Kind);
        Assert.Null(JsonBase.GetUTCDateTime(null));
        Assert.Equal(99991231235959, JsonBase.GetTimeNumber(UTCDateTime.MaxDateTime));
    }

    /// <summary>
    /// Covers null, empty, JSON null, non-JSON, no KeyHead, a null KeyHead, a KeyHead without the
    /// required PieceLength, a non-numeric value, zero and a negative value. Every case reports
    /// with the same prefix.
    /// </summary>
    [Theory]
    [InlineData(null)]
    [InlineData("")]
    [InlineData("null")]
    [InlineData("not json")]
    [InlineData("{}")]
    [InlineData("{'KeyHead':null}")]
    [InlineData("{'KeyHead':{}}")]
    [InlineData("{'KeyHead':{'PieceLength':'large'}}")]
    [InlineData("{'KeyHead':{'PieceLength':0}}")]
    [InlineData("{'KeyHead':{'PieceLength':-1048576}}")]
    public void KeyFile_Errors(string inText) =>
        Assert.StartsWith("Invalid KeyFileString(", Outcome(() => JsonCommon.CheckKeyFile(Quote(inText))));
}
