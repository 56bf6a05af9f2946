/*
 * Holds the creep inputs (age, class, relative h, time) and an optional creep value.
 */
namespace Quariro.Net.Model.Mx;

/**
 * Creep.
 */
public class Creep : ICreep
{
    public double Age { get; private set; }
    public string Class { get; private set; }
    public int Relative_h { get; private set; }
    public int Time { get; private set; }
    public double CreepValue { get; private set; }

    public Creep(
        double age,
        string @class,
        int relative_h,
        int time,
        double creepValue = 0)
    {
        Age = age;
        Class = @class;
        Relative_h = relative_h;
        Time = time;
        CreepValue = creepValue;
    }
}
