using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using GameServerStandIn;
using ProtoHeaderPackage;
using Xunit;

/// <summary>
/// Runs the game as start.sh does, for job tests: the GameServer stand-in in this process on free
/// ports with a scenario, and the Player as a child process (dotnet Player.dll) with an input, a temp
/// copy of the resources whose Configure names those ports, and a data folder (temp unless given).
/// </summary>
public sealed class GameRun
{
    /// <summary>What the Player printed (standard output, then standard error).</summary>
    public string Output { get; private set; }
    /// <summary>The requests the servers received, in order.</summary>
    public IReadOnlyList<ReceivedRequest> Requests { get; private set; }
    /// <summary>The data folder used (PlayerPrefs, persistentDataPath); pass it to a next run to go on from this one.</summary>
    public string DataFolder { get; private set; }
    public int ExitCode { get; private set; }

    /// <summary>The blocks the input's <c>screen</c> lines printed, in order, each from "-- screen" to "-- end".</summary>
    public IReadOnlyList<string> Screens
    {
        get
        {
            List<string> screens = new List<string>();
            int start;
            for (int at = 0; (start = Output.IndexOf("-- screen: ", at, StringComparison.Ordinal)) >= 0; at = start + 1)
            {
                int end = Output.IndexOf("-- end", start, StringComparison.Ordinal);
                screens.Add(end < 0 ? Output.Substring(start) : Output.Substring(start, end - start));
            }
            return screens;
        }
    }

    /// <summary>The requests of that group and packet index the servers received, in order.</summary>
    public T[] Sent<T>(EnumPacketGroup group, int index)
    {
        return Requests.Where(r => r.Group == group && r.PacketIndex == index).Select(r => (T)r.Message).ToArray();
    }

    /// <summary>Asserts that that screen (counted from 0) shows the text.</summary>
    public void Shows(int screen, string text)
    {
        Assert.True(Screens.Count > screen && Screens[screen].Contains(text), "screen " + screen + " lacks " + text + "\n" + Output);
    }

    /// <summary>Asserts that that screen (counted from 0) does not show the text.</summary>
    public void Lacks(int screen, string text)
    {
        Assert.True(Screens.Count > screen && !Screens[screen].Contains(text), "screen " + screen + " shows " + text + "\n" + Output);
    }

    /// <summary>Runs a scenario (a file name in stubs/GameServer/scenarios, or a path) with an input file (a file name in stubs/Player/inputs, or a path); develop runs a development build (Player --develop);
    /// paidStore makes Unity IAP's stand-in pay (the tests' StartupHook sets its store backend in the game's process before it starts).</summary>
    public static GameRun File(string scenario, string inputFile, string dataFolder = null, bool develop = false, bool paidStore = false)
    {
        string path = System.IO.File.Exists(inputFile) ? inputFile : Path.Combine(GameServer.Root, "stubs", "Player", "inputs", inputFile);
        return Run(scenario, path, null, dataFolder, develop, paidStore);
    }

    /// <summary>A scenario built on one of stubs/GameServer/scenarios with these lobby requests (a temp file).</summary>
    public static string Scenario(string include, string lobby)
    {
        string path = Path.Combine(Path.GetTempPath(), "scenario-" + Guid.NewGuid().ToString("N") + ".xml");
        System.IO.File.WriteAllText(path, "<Scenario include=\"" + Path.Combine(GameServer.Folder, "scenarios", include) + "\"><Lobby>" + lobby + "</Lobby></Scenario>");
        return path;
    }

    /// <summary>Runs a scenario with input lines given here (fed to the Player's standard input).</summary>
    public static GameRun Lines(string scenario, string dataFolder, params string[] lines)
    {
        return Run(scenario, null, lines, dataFolder);
    }

    static GameRun Run(string scenario, string inputFile, string[] lines, string dataFolder, bool develop = false, bool paidStore = false)
    {
        string scenarioPath = System.IO.File.Exists(scenario) ? scenario : Path.Combine(GameServer.Folder, "scenarios", scenario);
        string temp = Path.Combine(Path.GetTempPath(), "gamerun-" + Guid.NewGuid().ToString("N"));
        GameServer server = new GameServer(new GameServerSettings()).Start(scenarioPath);
        try
        {
            string resources = Path.Combine(temp, "Resources");
            CopyResources(Path.Combine(GameServer.Root, "002_Facebook", "Assets", "Resources"), resources, server);
            GameRun run = new GameRun { DataFolder = dataFolder ?? Path.Combine(temp, "data") };

            ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Player.dll"));
            if (inputFile != null) start.ArgumentList.Add(inputFile);
            foreach (string arg in new[] { "--data", run.DataFolder, "--resources", resources }) start.ArgumentList.Add(arg);
            if (develop) start.ArgumentList.Add("--develop");
            if (paidStore) start.Environment["DOTNET_STARTUP_HOOKS"] = typeof(GameRun).Assembly.Location;
            using (Process player = Process.Start(start))
            {
                Task<string> output = player.StandardOutput.ReadToEndAsync();
                Task<string> errors = player.StandardError.ReadToEndAsync();
                foreach (string line in lines ?? new string[0]) player.StandardInput.WriteLine(line);
                player.StandardInput.Close();
                if (!player.WaitForExit(180000)) player.Kill(true);
                player.WaitForExit();
                run.Output = output.Result + errors.Result;
                run.ExitCode = player.ExitCode;
            }
            server.Stop(); // the servers read what the game sent before it quit, then close
            run.Requests = server.Requests;
            return run;
        }
        finally
        {
            server.Stop();
            if (Directory.Exists(Path.Combine(temp, "Resources"))) Directory.Delete(Path.Combine(temp, "Resources"), true);
        }
    }

    /// <summary>A copy of the client's resources whose Configure names this server's gateway and asset ports.</summary>
    static void CopyResources(string from, string to, GameServer server)
    {
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(to, Path.GetRelativePath(from, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            System.IO.File.Copy(file, target);
        }
        string configure = Path.Combine(to, "Configure.xml");
        XDocument document = XDocument.Load(configure);
        document.Descendants("connectIP").Single().Value = server.Host;
        document.Descendants("connectPort").Single().Value = server.GatewayPort.ToString();
        document.Descendants("aseetBundleIP").Single().Value = server.Host + ":" + server.HttpPort;
        document.Save(configure);
    }
}
