/// <summary>
/// A report part drawn from the report's bound data (a BindingSourceBase).
/// </summary>
internal interface IBoundView
{
}
