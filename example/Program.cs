/*
 * Builds a widget pipeline from one object that serves as factory and every stage. It produces,
 * registers and retrieves widgets, runs one through activate, deactivate and collect, and prints
 * each state. It then repeats the lifecycle calls on a pipeline whose optional stages are null.
 */
using System;
using Ace.Fabrication.Core;

namespace Ace.Fabrication.Example
{
    public class WidgetBlueprint : IBlueprint
    {
        public string Name;
    }

    public class Widget
    {
        public string Name;
        /// <summary>
        /// Every widget starts as "new". Each stage overwrites this text, and ToString prints it
        /// beside the name, e.g. "gear (new)".
        /// </summary>
        public string State = "new";

        public override string ToString()
        {
            return Name + " (" + State + ")";
        }
    }

    /// <summary>
    /// The caller's own factory and stages, handed in to the pipeline.
    /// </summary>
    public class WidgetStages : IFabricationFactory<Widget, WidgetBlueprint>, IFabricationActivator<Widget>,
        IFabricationDeactivator<Widget>, IFabricationCollector<Widget>
    {
        public Widget Produce(WidgetBlueprint blueprint)
        {
            return new Widget { Name = blueprint.Name };
        }

        public void Activate(Widget product, object context)
        {
            product.State = "active in " + context;
        }

        public void Deactivate(Widget product)
        {
            product.State = "inactive";
        }

        public void Collect(Widget garbage)
        {
            garbage.State = "collected";
        }
    }

    public static class Program
    {
        public static void Main()
        {
            var register = new FabricationRegister<Widget>();
            var stages = new WidgetStages();
            // The same stages object fills the first, second, fourth and fifth arguments. The
            // provider reads from register, so widgets registered later are visible to Retrieve.
            var pipeline = new FabricationPipeline<Widget, WidgetBlueprint>(stages, stages,
                new FabricationProvider<Widget>(register), stages, stages);

            var gear = pipeline.Produce(new WidgetBlueprint { Name = "gear" });
            var bolt = pipeline.Produce(new WidgetBlueprint { Name = "bolt" });
            Console.WriteLine("Produce: " + gear + ", " + bolt);
            register.Register("gear", gear);
            register.Register("bolt", bolt);
            Console.WriteLine("Retrieve(\"bolt\"): " + pipeline.Retrieve("bolt"));
            // "gear" is already registered, so the stored widget is printed and the "other"
            // blueprint is not needed. "nut" has no entry, so a new "nut (new)" is produced.
            Console.WriteLine("RetriveOrProduce(\"gear\"): " + pipeline.RetriveOrProduce("gear", () => new WidgetBlueprint { Name = "other" }));
            Console.WriteLine("RetriveOrProduce(\"nut\"): " + pipeline.RetriveOrProduce("nut", () => new WidgetBlueprint { Name = "nut" }));
            // Moves gear through "active in workshop", "inactive" and "collected", each stage
            // replacing the previous text.
            pipeline.Activate(gear, "workshop");
            Console.WriteLine("Activate: " + gear);
            pipeline.Deactivate(gear);
            Console.WriteLine("Deactivate: " + gear);
            pipeline.Collect(gear);
            Console.WriteLine("Collect: " + gear);

            // Only the factory and provider are given. With null stages, the three calls below
            // leave bolt at "bolt (new)".
            var bare = new FabricationPipeline<Widget, WidgetBlueprint>(stages, null,
                new FabricationProvider<Widget>(register), null, null);
            bare.Activate(bolt, "workshop");
            bare.Deactivate(bolt);
            bare.Collect(bolt);
            Console.WriteLine("Without optional stages, after Activate, Deactivate, Collect: " + bolt);
        }
    }
}
