/*
 * Builds dataset requests from one shared body and checks how JsonDataset_Insert and
 * JsonDataset_Update normalise values, fill defaults and apply the StorageType rules to the four
 * S3 fields. It then round-trips the dataset record and result types through GetJsonString and
 * GetObject to show which members are required.
 */
using System.Linq;
using System.Runtime.Serialization;
using lorrevia.com.DTS.Json;
using static DTS.Json.Tests.TestJson;

namespace DTS.Json.Tests;

/// <summary>
/// Dataset registration and update requests, and the dataset records.
/// </summary>
public class DatasetMessageTests
{
    /// <summary>
    /// The four S3 members, with values that need normalising. Tests drop or pick them by index.
    /// </summary>
    static readonly string[] S3Fields =
    {
        "'AWSCertificateID':'" + LowerGuid + "'", "'S3ServerSideEncoding':true",
        "'S3RegionSystemName':' AP-Northeast-1 '", "'S3BucketName':' my-bucket '"
    };

    /// <summary>
    /// The code and name carry surrounding spaces to show trimming. inFields must start with a
    /// comma.
    /// </summary>
    static string Dataset(string inFields) => Quote("{'DatasetCD':' ds-01 ','DatasetName':' Sales ','AllowUpload':true,"
        + "'AllowUploadOtherLinkUsers':false,'AllowDownloadOtherLinkUsers':true,'AllowPipelineDownload':false" + inFields + "}");

    [Fact]
    public void Insert_NormalisesCodes_OmittedLimitsAreMinusOne_StandardByDefault()
    {
        // With no type fields given, DatasetType becomes Standard (written as 100), StorageType
        // stays null, and all six timeouts and limits become -1.
        var insert = JsonDataset_Insert.GetObject(Dataset(""));
        Assert.Equal("ds-01", insert.DatasetCD);
        Assert.Equal("Sales", insert.DatasetName);
        Assert.Equal(DatasetTypeCode.Standard, insert.DatasetType);
        Assert.Null(insert.StorageType);
        Assert.Equal(new int?[] { -1, -1, -1, -1, -1, -1 }, new[] { insert.UploadTimeout, insert.UploadTimeoutRepeat,
            insert.DownloadTimeout, insert.DownloadTimeoutRepeat, insert.DataExpireDays, insert.DataMaximumGeneration });
        Assert.Contains("\"DatasetType\":100", insert.GetJsonString());

        // DatasetType 200 with StorageType 100 (AmazonS3_Users) needs the S3 members. The GUID is
        // upper-cased, the region lower-cased and the bucket trimmed, while the given
        // UploadTimeout of 60 is kept.
        var s3 = JsonDataset_Insert.GetObject(Dataset(",'DatasetType':200,'StorageType':100,'UploadTimeout':60," + string.Join(",", S3Fields)));
        Assert.Equal(StorageTypeCode.AmazonS3_Users, s3.StorageType);
        Assert.Equal(UpperGuid, s3.AWSCertificateID);
        Assert.True(s3.S3ServerSideEncoding);
        Assert.Equal("ap-northeast-1", s3.S3RegionSystemName);
        Assert.Equal("my-bucket", s3.S3BucketName);
        Assert.Equal(60, s3.UploadTimeout);
    }

    [Theory]
    [InlineData(0, "Not Specified AWSCertificateID")]
    [InlineData(1, "Not Specified S3ServerSideEncoding")]
    [InlineData(2, "Not Specified S3RegionSystemName")]
    [InlineData(3, "Not Specified S3BucketName")]
    public void Insert_AmazonS3Users_NeedsEachS3Field(int inMissing, string inMessage)
    {
        // Where keeps every field except the one at inMissing.
        string fields = string.Join(",", S3Fields.Where((field, index) => index != inMissing));
        Assert.Equal(inMessage, Outcome(() => JsonDataset_Insert.GetObject(Dataset(",'DatasetType':200,'StorageType':100," + fields))));
    }

    /// <summary>
    /// A StorageType is refused on a Standard dataset and required on an Extension one, and 101 is
    /// not a defined member. UploadTimeoutRepeat is refused here, where UploadTimeout is omitted.
    /// </summary>
    [Theory]
    [InlineData(",'StorageType':100", "Specified StorageType")]
    [InlineData(",'DatasetType':200", "Not Specified StorageType")]
    [InlineData(",'DatasetType':200,'StorageType':101", "Invalid StorageType:101")]
    [InlineData(",'UploadTimeoutRepeat':15", "Specified UploadTimeoutRepeat")]
    public void Insert_StorageTypeAndRepeatRules(string inFields, string inMessage) =>
        Assert.Equal(inMessage, Outcome(() => JsonDataset_Insert.GetObject(Dataset(inFields))));

    [Fact]
    public void Update_ChecksS3FieldsAgainstTheCallersStorageType()
    {
        // For updates, the storage type comes from the caller's argument rather than the JSON.
        // DownloadTimeout 7200 is kept and the omitted repeat becomes -1.
        var update = JsonDataset_Update.GetObject(StorageTypeCode.AmazonS3_Users, Dataset(",'DownloadTimeout':7200," + string.Join(",", S3Fields)));
        Assert.Equal("ds-01", update.DatasetCD);
        Assert.Equal(UpperGuid, update.AWSCertificateID);
        Assert.Equal("ap-northeast-1", update.S3RegionSystemName);
        Assert.Equal("my-bucket", update.S3BucketName);
        Assert.Equal(7200, update.DownloadTimeout);
        Assert.Equal(-1, update.DownloadTimeoutRepeat);
        // Take(3) leaves out the bucket name.
        Assert.Equal("Not Specified S3BucketName", Outcome(() =>
            JsonDataset_Update.GetObject(StorageTypeCode.AmazonS3_Users, Dataset("," + string.Join(",", S3Fields.Take(3))))));
    }

    /// <summary>
    /// With no storage type or an undefined one such as 999, each S3 member on its own is refused
    /// as "Specified".
    /// </summary>
    [Theory]
    [InlineData(null)]
    [InlineData(999)]
    public void Update_WithoutS3Storage_RefusesEachS3Field(int? inStorageType)
    {
        string[] names = { "AWSCertificateID", "S3ServerSideEncoding", "S3RegionSystemName", "S3BucketName" };
        for (int i = 0; i < names.Length; i++)
        {
            Assert.Equal("Specified " + names[i], Outcome(() => JsonDataset_Update.GetObject((StorageTypeCode?)inStorageType, Dataset("," + S3Fields[i]))));
        }
    }

    [Fact]
    public void DatasetRecords_ReadBack_AndNeedTheirRequiredMembers()
    {
        var written = new JsonDatasets
        {
            Datasets = new[] { new JsonDataset { DatasetID = UpperGuid, DatasetCD = "ds", DatasetName = "n", AllowUpload = true,
                DatasetType = DatasetTypeCode.Extension, StorageType = StorageTypeCode.AmazonS3_Users, UploadTimeout = 60, S3BucketName = "b" } },
            hasNext = true
        };
        // The record list goes out and back through its own JSON.
        var read = JsonDatasets.GetObject(written.GetJsonString());
        Assert.True(read.hasNext);
        var dataset = Assert.Single(read.Datasets);
        Assert.Equal((UpperGuid, "ds", "n", "b"), (dataset.DatasetID, dataset.DatasetCD, dataset.DatasetName, dataset.S3BucketName));
        Assert.True(dataset.AllowUpload);
        Assert.Equal(DatasetTypeCode.Extension, dataset.DatasetType);
        Assert.Equal(StorageTypeCode.AmazonS3_Users, dataset.StorageType);
        Assert.Equal(60, dataset.UploadTimeout);
        // Nullable members that were never set read back as null.
        Assert.Null(dataset.DownloadTimeout);

        Assert.Equal(UpperGuid, JsonDataset_Insert_Result.GetObject(new JsonDataset_Insert_Result { DatasetID = UpperGuid }.GetJsonString()).DatasetID);
        var permit = JsonDataset_Permit_Result.GetObject(new JsonDataset_Permit_Result { AllowDownload = true }.GetJsonString());
        // A missing AllowUpload reads as false, while a missing AllowDownload is refused by the
        // line below.
        Assert.False(permit.AllowUpload);
        Assert.True(permit.AllowDownload);

        Assert.Throws<SerializationException>(() => JsonDataset_Permit_Result.GetObject(Quote("{'AllowUpload':true}")));
        Assert.Throws<SerializationException>(() => JsonDataset_Insert_Result.GetObject("{}"));
        // Writing a list without Datasets throws, so required members are enforced on output as
        // well.
        Assert.Throws<SerializationException>(() => new JsonDatasets { hasNext = false }.GetJsonString());
    }
}
