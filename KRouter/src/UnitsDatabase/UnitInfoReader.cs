using System;

namespace KRouter.UnitsDatabase
{
    /// <summary>
    /// Looks a model up in devices.xml (through UnitsDatabase). Returns null for a model that is not
    /// listed, and also when devices.xml cannot be read, because the caller is not in a try block.
    /// </summary>
    public static class UnitInfoReader
    {
        public static UnitInfo read(string modelName)
        {
            try
            {
                return new UnitsDatabase().getUnitByModel(modelName);
            }
            catch (Exception e)
            {
                Console.WriteLine("devices.xml: " + e.Message);
                return null;
            }
        }
    }
}
