/// <summary>
/// An event with one argument.
/// </summary>
public delegate void ED_1Param<T>(T p0);
