/*
 * Uses NSubstitute to build fakes for an interface and for a class with a virtual method, then
 * checks them through recorded calls, stubbed return values or reflection. Each test makes its own
 * fake, so no state is shared between tests.
 */
using NSubstitute;
using NUnit.Framework;
using System;
using System.Reflection;
using System.Linq;
using System.Collections.Generic;

namespace cs_mocking_examples
{
    public interface IFoo {
        void SayHello(string to);
    }

    public interface ICounter {
        int currentIndex();
    }
    
    public class MyList<T> : List<T> {
        /// <summary>
        /// Virtual so that a class substitute can intercept it; it returns the list's element count
        /// as a long.
        /// </summary>
        public virtual long GetSize() {
            return this.Count;
        }
    }
    
    public class Tests {
        [SetUp]
        public void Setup() {
            
        }

        [Test]
        public void Mocking_an_interface() {
            var foo = Substitute.For<IFoo>();
            foo.SayHello("here");
            // Passes only because the call above used the same argument; another string would make
            // Received throw.
            foo.Received().SayHello("here"); // pass
        }

        [Test]
        public void Mocking_a_class() {
            var v = new MyList<int>();
            v.Add(10);
            var mv = Substitute.For<MyList<int>>();
            // Stubs the substitute so GetSize yields 1234 instead of its real count.
            mv.GetSize().Returns(1234L);
            Assert.AreEqual(1234L, mv.GetSize());
        }

        [Test]
        public void Verification_testing() {
            var fake = Substitute.For<IFoo>();
        }

        [Test]
        public void Verification_testing_updated_version() {
            var expectedCount = 0;

            // Counts IFoo's methods, each to be called once; with only SayHello this gives 1.
            foreach (var name in typeof(IFoo).GetMethods().Select(m => m.Name)) {
                expectedCount = expectedCount + 1;
            }

            var fake = Substitute.For<IFoo>();
            
            var methodCount = 0;

            foreach (var methodInfo in typeof(IFoo).GetMethods()) {
                // Passes one string, which matches SayHello(string); a method with a different
                // signature would make Invoke throw.
                methodInfo.Invoke(fake, new Object[]{"test string"});
              
                methodCount = methodCount + 1;

                
                if (methodInfo.Name != "SayHello") {
                    throw new Exception("Sanity check failed. typeof(IFoo).GetMethod() returned something that wasn't just SayHello");
                }
            }
            
            // Verify that the fake received one call for each method on the interface.
            Assert.AreEqual(expectedCount, fake.ReceivedCalls().Count());
            // Both counters count the same methods, so with SayHello alone each is 1.
            Assert.AreEqual(expectedCount, methodCount);
        }
    }
}
