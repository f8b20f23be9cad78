// TEMPORARY placeholders so the tree compiles while the gaps are filled. Each helper deletes the
// lines of the members it implements; this file must be empty and deleted before the work is done.
using System;
using System.Windows;
using ATL;
using GeneratedClasses;
using GeneratedEnums.Direction;
using SnagitCommonDotNet;
using SnagitCommonDotNet.EffectVms;
using SnagitCommonDotNet.Outputs;
using SnagitCommonDotNet.ProgramOutput;
using std;

internal unsafe partial class Module1
{
	// == slots, std::function, message box, dialog (H6)
}
