// Host side of 069_FenbeRex (AlneBex.dll, the TCC module): the main application hands a relay's
// logic definition to RelayLogicHost, which generates an evaluator, compiles it with CodeDom
// against AlneBex.dll in the start folder, and evaluates it step by step.
using System;
using System.Collections;
using System.Globalization;
using System.Xml;
using FenbeRex;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// relaylogic &lt;logic.xml&gt;: the file lists Setting(name, value), Input(name),
        /// Timer(name, pickup, dropout), Latch(name), Output(name, equation) and Step(time) elements
        /// holding Set(name, value); each step's outputs are printed, then the timer and latch states.
        /// </summary>
        public static int relaylogic(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: relaylogic <logic.xml>");
                return 2;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(args[0]);
            ArrayList settings = new ArrayList(), settingValues = new ArrayList(), inputs = new ArrayList();
            ArrayList latches = new ArrayList(), timers = new ArrayList(), outputs = new ArrayList(), equations = new ArrayList();
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Setting"))
            {
                settings.Add(e.GetAttribute("name"));
                settingValues.Add(double.Parse(e.GetAttribute("value"), CultureInfo.InvariantCulture));
            }
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Input")) inputs.Add(e.GetAttribute("name"));
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Timer"))
                timers.Add(new TimerDefinition(e.GetAttribute("name"), e.GetAttribute("pickup"), e.GetAttribute("dropout")));
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Latch")) latches.Add(e.GetAttribute("name"));
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Output"))
            {
                outputs.Add(e.GetAttribute("name"));
                equations.Add(e.GetAttribute("equation"));
            }
            RelayLogicHost host = new RelayLogicHost(settings, inputs, latches, timers, outputs, equations);
            if (!host.IsLoaded())
            {
                Console.WriteLine("relay logic did not compile");
                return 1;
            }
            host.InitializeValues(settings, settingValues);
            foreach (XmlElement step in doc.DocumentElement.SelectNodes("Step"))
            {
                double time = double.Parse(step.GetAttribute("time"), CultureInfo.InvariantCulture);
                ArrayList names = new ArrayList(), values = new ArrayList();
                foreach (XmlElement set in step.SelectNodes("Set"))
                {
                    names.Add(set.GetAttribute("name"));
                    values.Add(bool.Parse(set.GetAttribute("value")));
                }
                ArrayList results = host.Evaluate(time, names, values);
                if (null == results)
                {
                    Console.WriteLine("evaluation failed at t=" + time.ToString(CultureInfo.InvariantCulture));
                    return 1;
                }
                string line = "t=" + time.ToString(CultureInfo.InvariantCulture) + ":";
                for (int i = 0; i < outputs.Count && i < results.Count; i++) line += " " + outputs[i] + "=" + results[i];
                Console.WriteLine(line);
            }
            for (int i = 0; i < timers.Count; i++)
            {
                double rise = 0, fall = 0, pickup = 0, dropout = 0;
                bool input = false, output = false;
                if (host.GetTimerStateValues(i, ref rise, ref fall, ref pickup, ref dropout, ref input, ref output))
                    Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "timer {0}: pickup {1} rise {2} input {3} output {4}",
                        ((TimerDefinition)timers[i]).GetName(), pickup, rise, input, output));
            }
            for (int i = 0; i < latches.Count; i++)
            {
                bool state = false, set = false, reset = false;
                if (host.GetLatchStateValues(i, ref state, ref set, ref reset))
                    Console.WriteLine(string.Format("latch {0}: {1}", latches[i], state));
            }
            return 0;
        }
    }
}
