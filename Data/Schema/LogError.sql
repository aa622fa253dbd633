CREATE TABLE LogError (
  Id bigint PRIMARY KEY,
  RelationId varchar,
  CreateTime timestamp,
  ErrorInfo varchar
);
