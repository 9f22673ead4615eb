/*
 * Kinds of measured gas; readings and alarm records each carry one.
 */
namespace Zalvotia.Ics.Gas.Enums;

public enum GasDataType
{
    Acetylene
}
