// The console phone: boots the app on the phone stand-in and reads the user's commands.
using System;
using Handset;

var phone = Phone.Boot(typeof(OBROVIO.Droid.MainActivity).Assembly);
phone.WaitIdle();
Console.Write(phone.Screen());
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    Console.Write(phone.Command(line));
}
phone.Dispose();
