/*
 * Async client that sends AI user commands and converts expense files; each call takes a
 * showLoginIfNecessary flag.
 */
using sollaren.EvvaZo.shared.api;

namespace sollaren.Module.services;

public interface IAiClient {
    Task<AiUserCommandResult?> UserCommandAsync(AiUserCommandRequest userCommandRequest, bool showLoginIfNecessary);
    Task<AiExpenseFileResult> ConvertExpenseFileAsync(string filePath, bool showLoginIfNecessary);
}
