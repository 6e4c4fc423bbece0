/*
 * Prints the results of opening the index in args[0], then closing.
 */
#:project src
var cm = new SeltaVel.CoolMaster();
Console.WriteLine(cm.OpenByIndex(Int32.Parse(args[0])));
Console.WriteLine(cm.Close());
