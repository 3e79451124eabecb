/// <summary>
/// Wandering creature that behaves as the pig and drops raw chicken.
/// </summary>
public class ChickenEntity : PigEntity {

    protected override ItemBase Drop() {
        return new Chicken_Raw();
    }

}
