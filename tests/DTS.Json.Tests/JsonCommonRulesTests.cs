/*
 * Tests the JsonCommon checks that the request messages call while they are read. The checks cover
 * numeric limits, the timeout-repeat pairing, file paths, progress, upload position and length,
 * and membership of the action and agent enums. Each test calls a check directly and compares
 * Outcome, which is null or the value as text on a pass and the JsonCheckException message on a
 * failure, with the expected text. Limits and codes are tested through local switches, so one
 * theory row covers each field.
 */
using lorrevia.com.DTS.Json;
using static DTS.Json.Tests.TestJson;

namespace DTS.Json.Tests;

/// <summary>
/// The JsonCommon rules that the request messages rest on: limits, repeats, paths, progress,
/// positions and the action and agent codes.
/// </summary>
public class JsonCommonRulesTests
{
    /// <summary>
    /// Sends a value to the check named by the field. The repeat checks get 60 as their timeout, so
    /// a repeat is allowed, and the default branch is the generation check.
    /// </summary>
    static int CheckLimit(string inFieldName, int? inValue) => inFieldName switch
    {
        "UploadTimeout" => JsonCommon.CheckUploadTimeout(inValue),
        "UploadTimeoutRepeat" => JsonCommon.CheckUploadTimeoutRepeat(60, inValue),
        "DownloadTimeout" => JsonCommon.CheckDownloadTimeout(inValue),
        "DownloadTimeoutRepeat" => JsonCommon.CheckDownloadTimeoutRepeat(60, inValue),
        "DataExpireDays" => JsonCommon.CheckDataExpireDays(inValue),
        _ => JsonCommon.CheckDataMaximumGeneration(inValue)
    };

    /// <summary>
    /// Each row gives a field and its inclusive bounds. For example, an UploadTimeout of 5 or 7200
    /// passes, while 4 and 7201 fail.
    /// </summary>
    [Theory]
    [InlineData("UploadTimeout", 5, 7200)]
    [InlineData("UploadTimeoutRepeat", 15, 60)]
    [InlineData("DownloadTimeout", 5, 7200)]
    [InlineData("DownloadTimeoutRepeat", 15, 60)]
    [InlineData("DataExpireDays", 1, 3650)]
    [InlineData("DataMaximumGeneration", 1, 999)]
    public void Limits_BoundsAreInclusive_OmittedIsMinusOne(string inFieldName, int inMinimum, int inMaximum)
    {
        Assert.Equal(inMinimum, CheckLimit(inFieldName, inMinimum));
        Assert.Equal(inMaximum, CheckLimit(inFieldName, inMaximum));
        // An omitted value is not an error; it comes back as -1.
        Assert.Equal(-1, CheckLimit(inFieldName, null));
        // The message names the field, says which bound was broken and ends with the value given.
        // For example, 4 gives "Invalid UploadTimeout(Minimum Error):4".
        Assert.Equal("Invalid " + inFieldName + "(Minimum Error):" + (inMinimum - 1), Outcome(() => CheckLimit(inFieldName, inMinimum - 1)));
        Assert.Equal("Invalid " + inFieldName + "(Maximum Error):" + (inMaximum + 1), Outcome(() => CheckLimit(inFieldName, inMaximum + 1)));
    }

    [Fact]
    public void TimeoutRepeat_OnlyWithItsTimeout()
    {
        // A timeout of -1 stands for an omitted timeout, and a repeat given without its timeout
        // fails.
        Assert.Equal("Specified UploadTimeoutRepeat", Outcome(() => JsonCommon.CheckUploadTimeoutRepeat(-1, 15)));
        Assert.Equal("Specified DownloadTimeoutRepeat", Outcome(() => JsonCommon.CheckDownloadTimeoutRepeat(-1, 60)));
        // An omitted repeat returns -1 whether or not the timeout is present.
        Assert.Equal(-1, JsonCommon.CheckUploadTimeoutRepeat(-1, null));
        Assert.Equal(-1, JsonCommon.CheckDownloadTimeoutRepeat(300, null));
    }

    /// <summary>
    /// Both parts of the path are checked. An empty or null part gives the "(Empty)" message, and a
    /// NUL character anywhere gives the plain message.
    /// </summary>
    [Theory]
    [InlineData("/data/in", "a.txt", null)]
    [InlineData("", "a.txt", "Invalid FolderPath(Empty)")]
    [InlineData("/data\0", "a.txt", "Invalid FolderPath")]
    [InlineData("/data", "", "Invalid FileName(Empty)")]
    [InlineData("/data", null, "Invalid FileName(Empty)")]
    [InlineData("/data", "a\0.txt", "Invalid FileName")]
    public void FilePath(string inFolderPath, string inFileName, string inMessage) =>
        Assert.Equal(inMessage, Outcome(() => JsonCommon.CheckFilePath(inFolderPath, inFileName)));

    /// <summary>
    /// Progress is a whole number from 0 to 10000 inclusive, and null passes, since progress may be
    /// left out.
    /// </summary>
    [Theory]
    [InlineData(null, null)]
    [InlineData(0, null)]
    [InlineData(10000, null)]
    [InlineData(-1, "Invalid Progress")]
    [InlineData(10001, "Invalid Progress")]
    public void Progress_0To10000(int? inProgress, string inMessage) =>
        Assert.Equal(inMessage, Outcome(() => JsonCommon.CheckProgress(inProgress)));

    [Fact]
    public void PositionAndLength_ZeroPassesNegativeFails()
    {
        // Zero is a valid position and length, so both calls in one block pass.
        Assert.Null(Outcome(() => { JsonCommon.CheckUploadPosition(0); JsonCommon.CheckUploadLength(0); }));
        Assert.Equal("Invalid UploadPosition", Outcome(() => JsonCommon.CheckUploadPosition(-1)));
        Assert.Equal("Invalid UploadLength", Outcome(() => JsonCommon.CheckUploadLength(-1)));
    }

    /// <summary>
    /// Each row gives one enum member and a near value that is not a member, with the message that
    /// value produces.
    /// </summary>
    [Theory]
    [InlineData("UploadAgentAction", 100, 101, "Invalid Action")]
    [InlineData("UploadCenterAction", 1410, 1420, "Invalid Action")]
    [InlineData("DownloadAgentAction", 300, 301, "Invalid Action")]
    [InlineData("DownloadCenterAction", 1100, 1200, "Invalid Action")]
    [InlineData("UploadAgentType", 200, 300, "Invalid UploadAgentType")]
    [InlineData("DownloadAgentType", 910, 920, "Invalid DownloadAgentType")]
    public void Codes_MustBeMembers(string inCode, int inMember, int inOther, string inMessage)
    {
        // Casts the number to the enum, and casts the checked result back to int, so a pass prints
        // the number, such as "100", and not the member name.
        string Check(int inValue) => Outcome(() => inCode switch
        {
            "UploadAgentAction" => (int)JsonCommon.CheckUploadAgentAction((UploadAgentActionCode)inValue),
            "UploadCenterAction" => (int)JsonCommon.CheckUploadCenterAction((UploadCenterActionCode)inValue),
            "DownloadAgentAction" => (int)JsonCommon.CheckDownloadAgentAction((DownloadAgentActionCode)inValue),
            "DownloadCenterAction" => (int)JsonCommon.CheckDownloadCenterAction((DownloadCenterActionCode)inValue),
            "UploadAgentType" => (int)JsonCommon.CheckUploadAgentType((UploadAgentTypeCode)inValue),
            _ => (int)JsonCommon.CheckDownloadAgentType((DownloadAgentTypeCode)inValue)
        });
        Assert.Equal(inMember.ToString(), Check(inMember));
        // An action that is not a member gives the shared "Invalid Action" message, while an agent
        // type that is not a member names its own field.
        Assert.Equal(inMessage, Check(inOther));
    }
}
