CREATE TABLE DictPrompt (
  Id integer PRIMARY KEY,
  Status smallint,
  Contetn varchar,
  Type smallint,
  WbCode varchar,
  PyCode varchar,
  HspId integer
);
