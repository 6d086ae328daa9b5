/// <summary>
/// An event with one int argument.
/// </summary>
public delegate void ED_Void_I(int p0);
