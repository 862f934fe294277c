namespace S57Lib
{
    /// <summary>
    /// One check run by IAnalized. Analize writes its findings to the errors of the tree or
    /// record it was built for.
    /// </summary>
    public interface IAnalizer
    {
        bool Analize();
    }
}
