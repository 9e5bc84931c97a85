using System;

/// <summary>
/// Starts the app in a terminal: builds the scene, then takes one action a line until the input ends,
/// and prints the screen after each.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scene scene = new Scene();
        Console.Write(scene.Screen());
        string action;
        while ((action = Console.ReadLine()) != null)
        {
            if (action.Trim().Length == 0)
                continue;
            if (Console.IsInputRedirected)
                Console.WriteLine("> " + action);
            string problem = scene.Do(action);
            if (problem != null)
                Console.WriteLine(problem);
            Console.Write(scene.Screen());
        }
    }
}
