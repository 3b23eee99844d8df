using System;

/// <summary>
/// Marks a UI event method whose int argument stands for a value of the given enum.
/// </summary>
public class EnumActionAttribute : Attribute
{
    public Type enumType;

    public EnumActionAttribute(Type _enumType)
    {
        enumType = _enumType;
    }
}
