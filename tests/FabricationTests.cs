/*
 * Tests the register, provider and pipeline with one recording Stages object that acts as factory
 * and every stage. The tests check storage rules, null-key errors, retrieval through the provider,
 * produce-on-miss, and that lifecycle calls reach stages only when they are supplied. xUnit builds
 * a new FabricationTests instance for each fact, so _register, _stages and the Calls list start
 * empty in every test.
 */
using System;
using System.Collections.Generic;
using Ace.Fabrication.Core;
using Xunit;

namespace Ace.Fabrication.Tests
{
    public class Blueprint : IBlueprint
    {
        public string Name;
    }

    /// <summary>
    /// Factory and stages in one, noting each call it receives.
    /// </summary>
    public class Stages<T> : IFabricationFactory<T, Blueprint>, IFabricationActivator<T>, IFabricationDeactivator<T>,
        IFabricationCollector<T>
    {
        /// <summary>
        /// Each stage appends one entry in call order, so tests compare the whole list to prove
        /// which stages ran and in what sequence. Products become text by string concatenation.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        private readonly Func<Blueprint, T> _make;

        public Stages(Func<Blueprint, T> make)
        {
            _make = make;
        }

        public T Produce(Blueprint blueprint)
        {
            Calls.Add("produce " + blueprint.Name);
            return _make(blueprint);
        }

        public void Activate(T product, object context)
        {
            Calls.Add("activate " + product + " " + context);
        }

        public void Deactivate(T product)
        {
            Calls.Add("deactivate " + product);
        }

        public void Collect(T garbage)
        {
            Calls.Add("collect " + garbage);
        }
    }

    public class FabricationTests
    {
        private readonly FabricationRegister<string> _register = new FabricationRegister<string>();
        /// <summary>
        /// The factory delegate returns the blueprint's Name, so producing a blueprint named "made"
        /// yields the string "made".
        /// </summary>
        private readonly Stages<string> _stages = new Stages<string>(b => b.Name);

        /// <summary>
        /// With withStages false, only the factory and provider are set. This form checks that
        /// missing optional stages are skipped.
        /// </summary>
        private FabricationPipeline<string, Blueprint> Pipeline(bool withStages)
        {
            var provider = new FabricationProvider<string>(_register);
            return withStages
                ? new FabricationPipeline<string, Blueprint>(_stages, _stages, provider, _stages, _stages)
                : new FabricationPipeline<string, Blueprint>(_stages, null, provider, null, null);
        }

        [Fact]
        public void RegisterStoresOverwritesAndUnregisters()
        {
            _register.Register("k", "a");
            Assert.Equal("a", _register.Retrieve("k"));
            _register.Register("k", "b");
            Assert.Equal("b", _register.Retrieve("k"));
            Assert.True(_register.Contains("k"));
            Assert.True(_register.Unregister("k"));
            // Unregister returns true only when it removes a key, so the second call returns
            // false.
            Assert.False(_register.Unregister("k"));
            Assert.False(_register.Contains("k"));
            // A missing key reads as null rather than throwing.
            Assert.Null(_register.Retrieve("k"));
        }

        [Fact]
        public void RegisterThrowsOnNullKey()
        {
            Assert.Throws<ArgumentNullException>(() => _register.Register(null, "a"));
            Assert.Throws<ArgumentNullException>(() => _register.Retrieve(null));
            Assert.Throws<ArgumentNullException>(() => _register.Contains(null));
            Assert.Throws<ArgumentNullException>(() => _register.Unregister(null));
        }

        [Fact]
        public void ProviderReadsThroughItsRegister()
        {
            var provider = new FabricationProvider<string>(_register);
            _register.Register("k", "a");
            Assert.Equal("a", provider.Retrieve("k"));
        }

        [Fact]
        public void PipelineProducesThroughFactoryAndRetrievesThroughProvider()
        {
            var pipeline = Pipeline(true);
            _register.Register("k", "stored");
            Assert.Equal("made", pipeline.Produce(new Blueprint { Name = "made" }));
            Assert.Equal("stored", pipeline.Retrieve("k"));
            // Retrieve goes through the provider alone, so the only recorded call is the produce.
            Assert.Equal(new[] { "produce made" }, _stages.Calls);
        }

        [Fact]
        public void RetriveOrProduceProducesOnlyOnAMiss()
        {
            var pipeline = Pipeline(true);
            _register.Register("k", "stored");
            // The throwing callback proves the blueprint is not even requested on a hit.
            Assert.Equal("stored", pipeline.RetriveOrProduce("k", () => throw new InvalidOperationException()));
            Assert.Equal("made", pipeline.RetriveOrProduce("missing", () => new Blueprint { Name = "made" }));
            Assert.Equal(new[] { "produce made" }, _stages.Calls);

            // An int pipeline with an empty register checks that a miss still produces a value,
            // here 7, for a value-type product.
            var numbers = new Stages<int>(b => 7);
            var numberPipeline = new FabricationPipeline<int, Blueprint>(numbers, null,
                new FabricationProvider<int>(new FabricationRegister<int>()), null, null);
            Assert.Equal(7, numberPipeline.RetriveOrProduce("k", () => new Blueprint { Name = "seven" }));
        }

        [Fact]
        public void ProduceWithoutFactoryThrows()
        {
            var pipeline = new FabricationPipeline<string, Blueprint>(null, null, null, null, null);
            // With no factory, Produce fails with NullReferenceException.
            Assert.Throws<NullReferenceException>(() => pipeline.Produce(new Blueprint()));
        }

        [Fact]
        public void PipelineHandsProductsToItsStages()
        {
            var pipeline = Pipeline(true);
            pipeline.Activate("p", "ctx");
            pipeline.Deactivate("p");
            pipeline.Collect("p");
            Assert.Equal(new[] { "activate p ctx", "deactivate p", "collect p" }, _stages.Calls);
        }

        [Fact]
        public void PipelineWithoutOptionalStagesIgnoresThem()
        {
            var pipeline = Pipeline(false);
            pipeline.Activate("p", "ctx");
            pipeline.Deactivate("p");
            pipeline.Collect("p");
            // Calls stays empty because null stages are skipped and nothing is produced.
            Assert.Empty(_stages.Calls);
        }
    }
}
