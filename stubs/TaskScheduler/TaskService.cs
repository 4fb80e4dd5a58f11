// Stand-in for the Windows Task Scheduler service (NuGet package TaskScheduler), which Mono lacks.
// Only the members that PelriMex.cs calls. A registered task is kept as a text file of its own in the
// folder TaskScheduler under LocalApplicationData, so GetTask finds it in a later start and
// DeleteTask removes it. It starts nothing itself: the service is the host.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Win32.TaskScheduler
{
    public class TaskService
    {
        public TaskFolder RootFolder { get; } = new TaskFolder();

        public TaskDefinition NewTask()
        {
            return new TaskDefinition();
        }

        /// <summary>
        /// Returns null when no task of that name is registered.
        /// </summary>
        public Task GetTask(string taskName)
        {
            return File.Exists(TaskFolder.Datei(taskName)) ? new Task(taskName) : null;
        }
    }

    public class TaskFolder
    {
        internal static string Datei(string taskName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskScheduler", taskName + ".task");
        }

        public Task RegisterTaskDefinition(string taskName, TaskDefinition definition)
        {
            List<string> zeilen = new List<string>();
            zeilen.Add("Name=" + taskName);
            zeilen.Add("Description=" + definition.RegistrationInfo.Description);
            foreach (DailyTrigger trigger in definition.Triggers)
            {
                zeilen.Add("DailyTrigger=" + trigger.DaysInterval + ";StartBoundary=" + trigger.StartBoundary.ToString("s") + ";Interval=" + trigger.Repetition.Interval);
            }
            foreach (ExecAction action in definition.Actions)
            {
                zeilen.Add("Action=" + action.Path + ";Arguments=" + action.Arguments + ";WorkingDirectory=" + action.WorkingDirectory);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Datei(taskName)));
            File.WriteAllLines(Datei(taskName), zeilen);
            return new Task(taskName);
        }

        public void DeleteTask(string taskName, bool exceptionOnNotExists)
        {
            if (!File.Exists(Datei(taskName)) && exceptionOnNotExists)
            {
                throw new FileNotFoundException("Die Aufgabe ist nicht vorhanden", taskName);
            }
            File.Delete(Datei(taskName));
        }
    }

    public class Task
    {
        internal Task(string taskName)
        {
            Name = taskName;
        }

        public string Name { get; }
    }

    public class TaskDefinition
    {
        public RegistrationInfo RegistrationInfo { get; } = new RegistrationInfo();
        public List<DailyTrigger> Triggers { get; } = new List<DailyTrigger>();
        public List<ExecAction> Actions { get; } = new List<ExecAction>();
    }

    public class RegistrationInfo
    {
        public string Description { get; set; }
    }

    public class RepetitionPattern
    {
        public TimeSpan Interval { get; set; }
    }

    public class DailyTrigger
    {
        public DailyTrigger(short daysInterval)
        {
            DaysInterval = daysInterval;
        }

        public short DaysInterval { get; }
        public DateTime StartBoundary { get; set; }
        public RepetitionPattern Repetition { get; } = new RepetitionPattern();
    }

    public class ExecAction
    {
        public ExecAction(string path, string arguments, string workingDirectory)
        {
            Path = path;
            Arguments = arguments;
            WorkingDirectory = workingDirectory;
        }

        public string Path { get; }
        public string Arguments { get; }
        public string WorkingDirectory { get; }
    }
}
