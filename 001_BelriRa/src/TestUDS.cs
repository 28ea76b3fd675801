/*
 * Holds one private async method that only awaits a 100-millisecond delay.
 */
using System.Threading.Tasks;

public class TestUDS
{
    private static async Task TestAsync()
    {
        await Task.Delay(100);
    }
}
