/*
 * Parses the flash command line, then drives one IIxlerixFlash instance through initialization,
 * the scatter, auth and image setup, and programming. It reads back as many bytes as the first
 * image holds, starting at the chosen address, and compares them with that image. The Progress and
 * SlaInfo handlers are attached before Program so that the challenge raised during programming can
 * be answered. Run returns 2 for bad usage, 1 for any exception thrown inside Flash, and 0
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixlerix.Flash;
using Stubs;

namespace Examples
{
    /// <summary>flash &lt;scatter&gt; &lt;auth&gt; &lt;image files…&gt; [--no-answer] [--at 0xADDRESS]: programs the images through the boot ROM and reads the first back from its address.</summary>
    internal static class FlashExample
    {
        public static int Run(string[] args)
        {
            bool answer = !args.Contains("--no-answer");
            int at = Array.IndexOf(args, "--at");
            // An "--at" at index 0 would be the part name, so it is not taken as the flag. A
            // missing flag, or "--at" as the last argument, leaves the address at 0; base 16 also
            // accepts a leading "0x".
            uint address = at > 0 && at + 1 < args.Length ? Convert.ToUInt32(args[at + 1], 16) : 0;
            // The index i in the skipped sequence is args index i + 1, so this drops "--at" (i + 1
            // == at) and its value (i == at). For example, with "flash s a img --at 0x100", at is
            // 4 and elements 3 and 4 are dropped, which leaves s, a and img.
            string[] files = args.Skip(1).Where((a, i) => a != "--no-answer" && i + 1 != at && i != at).ToArray();
            // Needs at least a scatter file, an auth file and one image.
            if (files.Length < 3)
            {
                Console.Error.WriteLine("usage: Examples.exe flash <scatter> <auth> <image files...> [--no-answer] [--at 0xADDRESS]");
                return 2;
            }

            try
            {
                // Exceptions thrown while parsing arguments above are outside this try and are not
                // turned into exit code 1.
                return Flash(files, answer, address);
            }
            catch (Exception ex)
            {
                Console.WriteLine("failed: {0}: {1}", ex.GetType().Name, ex.Message);
                return 1;
            }
        }

        private static int Flash(string[] files, bool answer, uint address)
        {
            IIxlerixFlash flash = IxlerixFlash.CreateInstance(1);
            flash.Initialize();
            Console.WriteLine("initialized with the default download agent");
            // With no current phone this is null, and the null is passed on to Initialize.
            string typeDesignator = StubPhone.Current?["typeDesignator"];
            flash.Initialize(true, typeDesignator);
            Console.WriteLine("initialized for {0}: {1}", typeDesignator ?? "(no type designator)", Path.GetFileName(flash.SecureDaPath));

            flash.SetConfigFile(files[0], false);
            flash.SetAuthFile(files[1]);
            flash.SelectFilesForDownload(files.Skip(2).ToList());
            // When HavePercentage is false the format has only {0}, so the percentage argument is
            // ignored.
            flash.Progress += (s, e) => Console.WriteLine(e.HavePercentage ? "{0}: {1}%" : "{0}", e.StatusText, e.ProgressPercentage);
            flash.SlaInfo += (s, e) =>
            {
                Console.WriteLine("SLA challenge {0}{1}", BitConverter.ToString(e.RandomNumberForChallenge), answer ? "" : ", not answered");
                // With --no-answer the challenge is only printed and SetSlaChallenge is not
                // called.
                if (answer)
                {
                    // A real answer is signed by the signing server; the stand-in boot ROM takes any answer.
                    flash.SetSlaChallenge(e.RandomNumberForChallenge.Reverse().ToArray());
                }
            };
            flash.Program();

            // Only the first image is compared, so a match means something only if address is
            // where that image was written.
            byte[] image = File.ReadAllBytes(files[2]);
            string readback = Path.GetTempFileName();
            flash.ReadbackDevice(readback, address, (uint)image.Length);
            byte[] read = File.ReadAllBytes(readback);
            // The temporary file is deleted once its bytes are in memory.
            File.Delete(readback);
            // Only the first 32 bytes are printed; the comparison below uses all of them.
            Console.WriteLine("readback at 0x{0:X}, {1} bytes: {2}", address, read.Length, BitConverter.ToString(read.Take(32).ToArray()));
            Console.WriteLine("same as {0}: {1}", Path.GetFileName(files[2]), read.SequenceEqual(image));
            return 0;
        }
    }
}
