CREATE TABLE BasDepPrompt (
  Id bigint PRIMARY KEY,
  DepId integer,
  PromptId bigint,
  Status smallint
);
