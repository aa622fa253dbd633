CREATE TABLE KnowledgeItem (
  Id bigint PRIMARY KEY,
  ItemId bigint,
  Content varchar
);
