namespace ObjectImageCapture
{
    /// <summary>
    /// The looks of an antique that the catalogue capture renders; each name is a file suffix.
    /// </summary>
    public enum CaptureStep
    {
        Clean,
        Dirty,
        CleanOutlined,
        DirtyOutlined,
        DirtySillhouette,
        Locked
    }
}
