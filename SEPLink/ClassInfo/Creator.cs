using System;
namespace CALDEVIA.SEP_HMI.ClassInfo
{
  /// <summary>
  /// Enter creator attribute
  /// </summary>
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
  public class Creator : Attribute
  {
    private string date;
    private string name;

    /// <summary>
    /// current version
    /// <remarks>If the current version exceeds 10 or chages are made, then
    /// editing this version is mandatory.</remarks>
    /// </summary>
    public double version;
    /// <summary>
    /// Creates the creator attribute
    /// </summary>
    /// <param name="name">author's name</param>
    /// <param name="date">Dat last edited.</param>
    public Creator( string name, string date )
    {
      this.name = name;
      this.date = date;
      // Every attribute starts at version 0.1; a usage raises it by setting the public version
      // field as a named argument, for example version = 0.2.
      this.version = 0.1;
    }
  }
}
