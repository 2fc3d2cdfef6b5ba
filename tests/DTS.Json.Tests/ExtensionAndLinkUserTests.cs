/*
 * Round-trip and rule tests for plan extensions and linked users. Each test builds messages with
 * the shared TestJson helpers, reads them with the classes' GetObject, and asserts either the
 * values read back or the failure. Rule failures come out as the JsonCheckException message from
 * Outcome, and missing required fields as a SerializationException. The custom-extension test
 * depends on Update, which writes every custom value except one, so each required value can be
 * dropped in turn.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using lorrevia.com.DTS.Json;
using static DTS.Json.Tests.TestJson;

namespace DTS.Json.Tests;

/// <summary>
/// Plan extensions and linked users.
/// </summary>
public class ExtensionAndLinkUserTests
{
    /// <summary>
    /// The seven values that a custom extension must carry and that any other extension type must
    /// leave out; the update test loops over all of them.
    /// </summary>
    static readonly string[] CustomValues = { "PricePerMonth", "MaximumUploadHostCount", "MaximumUploadCount", "MaximumUploadSizeGB",
        "MaximumDownloadHostCount", "MaximumDownloadCount", "MaximumDownloadSizeGB" };

    /// <summary>
    /// Writes an update with ExtensionType inType and every custom value set to 0 except inLeftOut.
    /// A null inLeftOut keeps all seven; for example, Update(999, "PricePerMonth") writes the type
    /// and six zero fields.
    /// </summary>
    static string Update(int inType, string inLeftOut) => Quote("{'ExtensionType':" + inType
        + string.Concat(CustomValues.Where(name => name != inLeftOut).Select(name => ",'" + name + "':0")) + "}");

    [Fact]
    public void ExtensionInfo_ReadsBack()
    {
        // A zero count is set on purpose, so the read-back shows that 0 survives and is not
        // dropped as unset.
        var info = new JsonExtension_Info { ExtensionType = ExtensionTypeCode.Medium, PricePerMonth = 3000, MaximumUploadSizeGB = 100, MaximumDownloadCount = 0 };
        var read = JsonExtension_Info.GetObject(info.GetJsonString());
        Assert.Equal((ExtensionTypeCode.Medium, 3000, 100, 0), (read.ExtensionType, read.PricePerMonth, read.MaximumUploadSizeGB, read.MaximumDownloadCount));
        // An unknown ExtensionType of 300 fails while the message is being read, as a
        // SerializationException rather than a rule message.
        Assert.Throws<SerializationException>(() => JsonExtension_Info.GetObject(Quote("{'ExtensionType':300}")));
    }

    [Fact]
    public void ExtensionUpdate_CustomNeedsAllSevenValues_OtherTypesNone()
    {
        // 999 reads as ExtensionTypeCode.Custom, and with all seven values present it passes.
        var custom = JsonExtension_Update.GetObject(Update(999, null));
        Assert.Equal(ExtensionTypeCode.Custom, custom.ExtensionType);
        Assert.Equal(0, custom.MaximumDownloadSizeGB);
        // Type 0 is not custom, so its custom values stay null when left out.
        Assert.Null(JsonExtension_Update.GetObject(Quote("{'ExtensionType':0}")).PricePerMonth);
        foreach (string name in CustomValues)
        {
            // Dropping any one value from a custom update fails with that value's name followed by
            // "is Null".
            Assert.Equal(name + " is Null", Outcome(() => { JsonExtension_Update.GetObject(Update(999, name)); }));
            // Type 400 is not custom, so carrying even one custom value fails with "Not Null".
            Assert.Equal(name + " Not Null", Outcome(() => { JsonExtension_Update.GetObject(Quote("{'ExtensionType':400,'" + name + "':1}")); }));
        }
        // 998 is next to the custom code but is not a member, so it is rejected.
        Assert.Equal("Invalid ExtensionType", Outcome(() => { JsonExtension_Update.GetObject(Quote("{'ExtensionType':998}")); }));
    }

    [Fact]
    public void LinkUsers_SortIgnoringCase_InsertChecksUserID_ListsReadBack()
    {
        JsonLinkUser User(string inUserCD) => new JsonLinkUser { UserID = UpperGuid, UserCD = inUserCD, UserName = "n", AllowDownload = true };
        var users = new[] { User("b2"), User("A1"), User("c3"), User("a0") };
        // Compare orders by UserCD without regard to case, which puts "a0" before "A1" and "b2".
        Array.Sort(users, JsonLinkUser.Compare);
        Assert.Equal(new[] { "a0", "A1", "b2", "c3" }, users.Select(user => user.UserCD));
        Assert.Equal(0, JsonLinkUser.Compare(User("ab"), User("AB")));

        // The whole sorted array is written as one list and read back, keeping its length and
        // flags.
        var list = JsonLinkUsers.GetObject(new JsonLinkUsers { LinkUsers = users }.GetJsonString());
        Assert.Equal(4, list.LinkUsers.Length);
        Assert.True(list.LinkUsers[0].AllowDownload);
        // UserRemoved was never set, so it reads back as false.
        Assert.False(list.LinkUsers[0].UserRemoved);
        // An empty object gives a null LinkUsers rather than an empty array or a failure.
        Assert.Null(JsonLinkUsers.GetObject("{}").LinkUsers);
        Assert.Equal("c3", JsonLinkUser.GetObject(users[3].GetJsonString()).UserCD);

        // A lower-case UserID is accepted and comes back upper-cased.
        var insert = JsonLinkUser_Insert.GetObject(Quote("{'UserID':'" + LowerGuid + "','AllowUpload':true,'AllowDownload':false}"));
        Assert.Equal((UpperGuid, true, false), (insert.UserID, insert.AllowUpload, insert.AllowDownload));
        // "u1" is not a 32-digit hex ID, so the insert fails the UserID check.
        Assert.Equal("Invalid UserID", Outcome(() => { JsonLinkUser_Insert.GetObject(Quote("{'UserID':'u1','AllowUpload':true,'AllowDownload':true}")); }));

        // Only AllowUpload is set, but AllowDownload is still written as false and reads back as
        // false.
        var update = JsonLinkUser_Update.GetObject(new JsonLinkUser_Update { AllowUpload = true }.GetJsonString());
        Assert.Equal((true, false), (update.AllowUpload, update.AllowDownload));
        // Read from raw JSON, AllowDownload is required, so leaving it out fails.
        Assert.Throws<SerializationException>(() => JsonLinkUser_Update.GetObject(Quote("{'AllowUpload':true}")));
    }
}
