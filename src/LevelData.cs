/// <summary>
/// The data of a level.
/// </summary>
public class LevelData {
}
