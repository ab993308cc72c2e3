/*
 * Entry point: runs one SlotMachineGame, then disposes it once its loop ends.
 */
namespace SlotMachine
{
    public static class Program
    {
        static void Main()
        {
            using (SlotMachineGame game = new SlotMachineGame())
                game.Run();
        }
    }
}
