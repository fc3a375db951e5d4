namespace DraviRa
{
    /// <summary>
    /// Type json.
    /// </summary>
    public enum TypeJson
    {
        /// <summary>
        /// ProjectInfo=0 and BuildParams=1, so inserting members above them shifts their values.
        /// </summary>
        ProjectInfo,
        BuildParams
    }
}
