using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using InstagramApi;

/// <summary>
/// Hands out the accessors of the classes whose properties reach their private fields by number:
/// from 584 on, two numbers a field in declaration order, the getter even and the setter one above.
/// A number outside the table gives null.
/// </summary>
internal static class Module
{
    private const int First = 584;

    /// <summary>
    /// The classes in the order their numbers run.
    /// </summary>
    private static readonly Type[] Table = { typeof(Location), typeof(Usertags), typeof(UserTag), typeof(User2), typeof(Liker), typeof(Comment), typeof(User3), typeof(Image_Versions), typeof(Video_Versions), typeof(Rootobject99) };

    private static readonly Lazy<Delegate[]> Accessors = new Lazy<Delegate[]>(Build);

    internal static readonly Func<int, Delegate> Invoke = number => number < First || number - First >= Accessors.Value.Length ? null : Accessors.Value[number - First];

    /// <summary>
    /// Compiles each field's getter and setter to the class's own nested delegate types, which are
    /// named after the field: _externalSource has GetExternalSource and SetExternalSource.
    /// </summary>
    private static Delegate[] Build()
    {
        var accessors = new List<Delegate>();
        foreach (var type in Table)
        {
            foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                var name = char.ToUpperInvariant(field.Name[1]) + field.Name.Substring(2);
                var owner = Expression.Parameter(type, "owner");
                var value = Expression.Parameter(field.FieldType, "value");
                accessors.Add(Expression.Lambda(type.GetNestedType("Get" + name, BindingFlags.NonPublic), Expression.Field(owner, field), owner).Compile());
                accessors.Add(Expression.Lambda(type.GetNestedType("Set" + name, BindingFlags.NonPublic), Expression.Assign(Expression.Field(owner, field), value), owner, value).Compile());
            }
        }
        return accessors.ToArray();
    }
}
