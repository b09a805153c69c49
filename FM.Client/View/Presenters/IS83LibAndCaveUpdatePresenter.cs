namespace FM.Client.View.Presenters
{
    /// <summary>
    /// The S83 presenter (LIB and CAVE updates); it offers nothing beyond its base yet.
    /// </summary>
    public interface IS83LibAndCaveUpdatePresenter
    {
    }
}
