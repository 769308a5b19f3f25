using System;
using Noesis;

// Reads two rectangles as "x,y,width,height" and prints them, their intersection, whether they
// intersect, and the first expanded to take in the second.
Recti a = Recti.Parse(args[0]);
Recti b = Recti.Parse(args[1]);
Console.WriteLine(a);
Console.WriteLine(b);
Console.WriteLine(a.Intersect(b));
Console.WriteLine(a.IntersectsWith(b));
a.Expand(b);
Console.WriteLine(a);
