/*
 * Holds the shared configuration. Initialize must run before GetConfig, which throws while no
 * configuration has been set.
 */
using System;

namespace PostHogClient.services;

public class PostHogCommon
{
    private PostHogConfig _config;

    public void Initialize(PostHogConfig config)
    {
        _config = config;
    }

    public void AssertConfig()
    {
        if (_config == null)
        {
            throw new Exception("PostHog not Initialized. Call Initialize first");
        }
    }

    public PostHogConfig GetConfig()
    {
        AssertConfig();
        return _config;
    }
}
