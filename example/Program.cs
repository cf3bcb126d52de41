/*
 * Starts one kernel for the length of the using block and prints two static codes and a partly set
 * PresentationParameters.
 */
using System;
using GWKernelWrapper;

using (var kernel = new GWKernel())
{
    Console.WriteLine($"API mode Software: {GWKernel.Software}");
    Console.WriteLine($"WK_WEATHER_FORECAST: 0x{GWKernel.WK_WEATHER_FORECAST:X}");

    var target = new PresentationParameters { X = 10, Y = 20, Right = 640, Bottom = 480 };
    // Fields never set, such as Left and Top, print as 0.
    Console.WriteLine($"Handle={target.Handle} X={target.X} Y={target.Y} Left={target.Left} " +
                      $"Right={target.Right} Bottom={target.Bottom} Top={target.Top}");
}
Console.WriteLine("Engine released.");
