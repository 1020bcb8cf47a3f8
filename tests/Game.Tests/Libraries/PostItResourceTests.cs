using System.Collections.Generic;
using QuaneRio.Common;
using UnityEngine;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Libraries
{
    public class PostItResourceTests
    {
        [Fact]
        public void LoadLogsAnErrorUntilTheResourceIsThereThenReturnsIt()
        {
            Engine.Boot();
            var errors = new List<string>();
            Application.LogCallback onLog = (message, stack, type) =>
            {
                if (type == LogType.Error)
                    errors.Add(message);
            };
            Application.logMessageReceived += onLog;
            try
            {
                Assert.Null(PostItResource.Load());
                Assert.Single(errors);

                var resource = ScriptableObject.CreateInstance<PostItResource>();
                Engine.RegisterResource("PostItResource", resource);
                Assert.Same(resource, PostItResource.Load());
                Assert.Same(resource, PostItResource.Load());
                Assert.Single(errors);
            }
            finally
            {
                Application.logMessageReceived -= onLog;
            }
        }
    }
}
