namespace PELVAVIO.ARMClient.ARMDataObjects
{
    /// <summary>
    /// Hands out the number of a new unit load; UnitloadNumberGeneratorFactory picks the kind.
    /// </summary>
    public abstract class UnitloadNumberGenerator
    {
        public abstract string GenerateUnitloadNumber( ArmUnitloadManager UnitloadManager, int StopDetailInstanceId );
    }

    /// <summary>
    /// Numbers are the stop id followed by a three-digit sequence, the first one that no unit
    /// load of the trip data holds, so a restart from the working file never repeats one.
    /// </summary>
    public class DefaultUnitloadNumberGenerator : UnitloadNumberGenerator
    {
        public override string GenerateUnitloadNumber( ArmUnitloadManager UnitloadManager, int StopDetailInstanceId )
        {
            int sequence = 1;
            string number = StopDetailInstanceId.ToString() + sequence.ToString( "000" );
            while( UnitloadManager.GetUnitload( number ) != null )
            {
                sequence++;
                number = StopDetailInstanceId.ToString() + sequence.ToString( "000" );
            }
            return number;
        }
    }
}
