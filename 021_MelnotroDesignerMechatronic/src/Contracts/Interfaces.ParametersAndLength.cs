/*
 * Contracts for objects that carry harness parameters, or a length with optional calculated and
 * user-set values.
 */
namespace Melnotro.Designer.Mechatronic.Contracts;


public interface IWithParameters
{
    Harness.Parameters Parameters { get; set; }
}

public interface IWithLength
{
    long Length { get; set; }

    long? CalculatedLength { get; set; }

    long? UserLength { get; set; }
}
