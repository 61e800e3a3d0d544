/// <summary>
/// Room kinds in a tower. Lottery, Prestige and Shop are declared in reverse code order, and
/// Airport_Map and Airport_Plane use 100 and 101.
/// </summary>
public enum TowerRoomType
{
    None = 0,
    Smithy = 1,
    Hotel = 2,
    Technology = 3,
    MoneyHouse = 4,
    Hall = 5,
    Canteen = 6,
    Headquater = 7,
    Shop = 10,
    Prestige = 9,
    Lottery = 8,
    Airport = 11,
    Airport_Map = 100,
    Airport_Plane = 101
}
