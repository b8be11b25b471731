namespace Zennerio.Mobile.Logic
{
    /// <summary>
    /// Result of a facade call that hands back an object: FsResponseSuccess tells whether the
    /// calls behind it succeeded, ResultObject holds what they returned (default when they failed).
    /// </summary>
    public class FsResponse<T>
    {
        public bool FsResponseSuccess { get; set; }

        public T ResultObject { get; set; }
    }
}
